/*
 * Recognises the 11.1.1 DVD build of the game and supplies the memory addresses and structure
 * offsets used to read its process. The constructor builds a VersionMemoryAddresses table, and
 * SupportsProcess depends on it: after an optional file version test it reads the in-game date
 * from that table's CurrentDateTime address and accepts only plausible years. The table first
 * picks structure layouts through setFM_* calls, then fills read descriptors for each collection,
 * and last assigns their fixed addresses. Description, MD5 and OperatingSystem return constants.
 */
using System;
using ZalsaTia.DataManagment;
using ZalsaTia.ProcessFunctions;
using ZalsaTia.Attributes;
using ZalsaTia.Offsets;

namespace ZalsaTia.SupportedVersions
{
    /// <summary>
    /// Recognises the 11.1.1 retail build. Unlike DVD_11_1 it carries a single checksum.
    /// </summary>
    class DVD_11_1_1 : FMSupportedVersion
    {
        public DVD_11_1_1()
        {
            // This must run before SupportsProcess is called, because that method reads
            // MemoryAddresses.CurrentDateTime.Address; with the property still null the call would
            // throw a NullReferenceException.
            MemoryAddresses = new VersionMemoryAddresses();
        }

        #region FMSupportedVersion Members

        public OSType OperatingSystem
        {
            get { return OSType.Windows; }
        }

        public string Description
        {
            // SupportsProcess does not read this text, so changing it has no effect on which
            // processes are accepted; the string it does compare is "11.1.1f158038".
            get { return "11.1.1 158038 DVD"; }
        }

        public string MD5
        {
            // The single checksum is returned unchanged, with no " - " separator as in DVD_11_1.
            get { return "d435510223dc7b240e2fb5f963bd0da0"; }
        }

        /// <summary>
        /// Same acceptance rules as DVD_11_1. Only the version string and the date address differ.
        /// </summary>
        public bool SupportsProcess(GameProcess process, AccessMethod method)
        {
            // With any other access method the version string is never examined, so the date read
            // below is the only test.
            if (method == AccessMethod.Process)
            {
                // External access requires the file version to equal "11.1.1f158038" exactly.
                if (!process.VersionDescription.Equals("11.1.1f158038", StringComparison.InvariantCulture))
                    return false;
            }

            // The in-game date must fall in years 2009 through 2199, or the process is refused.
            DateTime date = ProcessManager.ReadDateTime(MemoryAddresses.CurrentDateTime.Address);

            if (date.Year <= 2008 || date.Year >= 2200)
                return false;

            // Reached only when both checks pass; for example, with a non-Process method an
            // in-game year of 2010 alone is enough to accept the process.
            return true;
        }

        /// <summary>
        /// The setter is private and is only called in the constructor, so the table built there is
        /// kept for the object's whole lifetime.
        /// </summary>
        public FMObjectsMemoryAddresses MemoryAddresses { get; private set; }

        // SupportsProcess already checks the in-game date for this build.

        public bool HasValidGameDate() { return true; }

        public bool GenericVersion { get { return false; } }

        #endregion

        #region VersionMemoryAddresses Class

        /// <summary>
        /// Uses the same structure layouts as DVD_11_1. Only the addresses move.
        /// </summary>
        public class VersionMemoryAddresses : FMObjectsMemoryAddresses
        {
            public VersionMemoryAddresses()
            {
                // Each value here is 0x48 above the matching one in DVD_11_1. For example,
                // 0x01F0B46C + 0x48 = 0x01F0B4B4 for PlayerValue.
                PlayerValue = 0x01F0B4B4;
                StaffValue = 0x01F0A65C;
                PlayerStaffValue = 0x01F5F6AC;
                GamerValue = 0x01F1387C;
                AgentValue = 0x01F5D3F4;
                LeagueOffsets.GROUP_COMPETITION_VALUE = 0x01E39E14;
                LeagueOffsets.NORMAL_COMPETITION_VALUE = 0x01E2F80C;
                RightFinancesValue = 0x01F096DC;

                // The clause flags follow the same 0x48 shift, for example flagSellOnClause
                // 0x01D9CB34 + 0x48 = 0x01D9CB7C, even though this flag sits well below the
                // others.
                PlayerClauseOffsets.flagAppearenceMoney = 0x01F4F07C;
                PlayerClauseOffsets.flagPlayerBuyBack = 0x01F4F034;
                PlayerClauseOffsets.flagSellOnClause = 0x01D9CB7C;

                // These layout calls match DVD_11_1 call for call; changing one here without the
                // other makes the two builds read the same structures differently.
                KnowledgeOffsets.setFM_10_2_0();
                KitAndColoursOffsets.setFM_10_2_0();
                SponsorOffsets.setFM_10_2_0();

                ClubOffsets.setFM_11_1_0();
                CountryOffsets.setFM_11_1_0();
                PlayerOffsets.setFM_11_1_0();
                InjuryOffsets.setFM_11_1_0();

                ContractOffsets.setFM_11_0_0();
                TeamOffsets.setFM_11_0_0();
                StaffOffsets.setFM_11_0_0();
                FinancialOffsets.setFM_11_0_0();
                PlayerClauseOffsets.setFM_11_0_0();
                GamerOffsets.setFM_11_0_0();
                LeagueOffsets.setFM_11_0_0();
                StadiumOffsets.setFM_11_0_0();
                TransferOffsets.setFM_11_0_0();
                PlayerStaffOffsets.setFM_11_0_0();
                AgentOffsets.setFM_11_0_0();
                TacticFamiliarityOffsets.setFM_11_0_0();

                // Collection entries skip a 40-byte header, read a 4-byte count and start objects
                // at offset zero.
                Awards = new MemoryAddressAttribute();
                Awards.BytesToSkip = 40;
                Awards.CountLength = 4;
                Awards.BaseObjectOffset = 0x00;

                Agreement = new MemoryAddressAttribute();
                Agreement.BytesToSkip = 40;
                Agreement.CountLength = 4;
                Agreement.BaseObjectOffset = 0x00;

                Competitions = new MemoryAddressAttribute();
                Competitions.BytesToSkip = 40;
                Competitions.CountLength = 4;
                Competitions.BaseObjectOffset = 0x00;

                Club = new MemoryAddressAttribute();
                Club.BytesToSkip = 40;
                Club.CountLength = 4;
                Club.BaseObjectOffset = 0x00;

                Persons = new MemoryAddressAttribute();
                Persons.BytesToSkip = 40;
                Persons.CountLength = 4;
                Persons.BaseObjectOffset = 0x00;

                Team = new MemoryAddressAttribute();
                Team.BytesToSkip = 40;
                Team.CountLength = 4;
                Team.BaseObjectOffset = 0x00;

                Injury = new MemoryAddressAttribute();
                Injury.BytesToSkip = 40;
                Injury.CountLength = 4;
                Injury.BaseObjectOffset = 0x00;

                MediaSource = new MemoryAddressAttribute();
                MediaSource.BytesToSkip = 40;
                MediaSource.CountLength = 4;
                MediaSource.BaseObjectOffset = 0x00;

                LocalRegion = new MemoryAddressAttribute();
                LocalRegion.BytesToSkip = 40;
                LocalRegion.CountLength = 4;
                LocalRegion.BaseObjectOffset = 0x00;

                Weather = new MemoryAddressAttribute();
                Weather.BytesToSkip = 40;
                Weather.CountLength = 4;
                Weather.BaseObjectOffset = 0x00;

                Player = new MemoryAddressAttribute();
                Player.BytesToSkip = 0;
                Player.CountLength = 4;

                City = new MemoryAddressAttribute();
                City.BytesToSkip = 40;
                City.CountLength = 4;
                City.BaseObjectOffset = 0x00;

                Country = new MemoryAddressAttribute();
                Country.BytesToSkip = 40;
                Country.CountLength = 4;
                Country.BaseObjectOffset = 0x00;

                Continent = new MemoryAddressAttribute();
                Continent.BytesToSkip = 40;
                Continent.CountLength = 4;
                Continent.BaseObjectOffset = 0x00;

                Stadium = new MemoryAddressAttribute();
                Stadium.BytesToSkip = 40;
                Stadium.CountLength = 4;
                Stadium.BaseObjectOffset = 0x00;

                // SupportsProcess uses only this descriptor's Address, assigned further down. A
                // wrong value there makes every date check run against unrelated memory.
                CurrentDateTime = new MemoryAddressAttribute();
                CurrentDateTime.BytesToSkip = 0;
                CurrentDateTime.CountLength = 4;

                ActiveObject = new MemoryAddressAttribute();
                ActiveObject.BytesToSkip = 0;
                ActiveObject.CountLength = 4;

                RetireDates = new MemoryAddressAttribute();
                RetireDates.BytesToSkip = 0;
                RetireDates.CountLength = 4;

                TransfersInfo = new MemoryAddressAttribute();
                TransfersInfo.BytesToSkip = 0;
                TransfersInfo.CountLength = 4;

                TransfersDate = new MemoryAddressAttribute();
                TransfersDate.BytesToSkip = 0;
                TransfersDate.CountLength = 4;

                Language = new MemoryAddressAttribute();
                Language.BytesToSkip = 40;
                Language.CountLength = 4;
                Language.BaseObjectOffset = 0x00;

                LanguagesSpoken = new MemoryAddressAttribute();
                LanguagesSpoken.BytesToSkip = 0;
                LanguagesSpoken.CountLength = 4;

                // ClubsDebt is the exception: it skips 4 bytes, reads an 8-byte count and has
                // LenghtAtSecondStep set.
                ClubsDebt = new MemoryAddressAttribute();
                ClubsDebt.BytesToSkip = 4;
                ClubsDebt.CountLength = 8;
                ClubsDebt.LenghtAtSecondStep = true;

                Training = new MemoryAddressAttribute();
                Training.BytesToSkip = 0;
                Training.CountLength = 4;

                // This replaces the zero assigned above, so ActiveObject skips 72 bytes.
                ActiveObject.BytesToSkip = 0x48;

                // Each address in this block is 0x20 above DVD_11_1. For example, Club moves from
                // 0x0256E3C8 to 0x0256E3E8.
                Agreement.Address = 0x0256E450;
                Competitions.Address = 0x0256E3EC;
                Club.Address = 0x0256E3E8;
                Persons.Address = 0x0256E410;
                Team.Address = 0x0256E440;
                Weather.Address = 0x0256E444;
                City.Address = 0x0256E3E4;
                Country.Address = 0x0256E408;
                Continent.Address = 0x0256E3F0;
                Injury.Address = 0x0256E3F8;
                LocalRegion.Address = 0x0256E404;
                MediaSource.Address = 0x0256E424;
                Stadium.Address = 0x0256E434;
                // Same 0x20 shift: 0x0256E578 + 0x20 = 0x0256E598.
                CurrentDateTime.Address = 0x0256E598;
                ActiveObject.Address = 0x022FBADC;
                // ClubsDebt stays 0x12C past ActiveObject in both builds: 0x022FBC08 - 0x022FBADC
                // = 0x12C, just as 0x022FBBE8 - 0x022FBABC in DVD_11_1.
                ClubsDebt.Address = 0x022FBC08;
                // SaveGameOffset is a plain value rather than a descriptor, but it shifts the same
                // way: 0x022EE010 + 0x20 = 0x022EE030.
                SaveGameOffset = 0x022EE030;
                RetireDates.Address = 0x022FE8D8;
                // TransfersDate stays 0x34 past TransfersInfo in both builds: 0x022FEFD4 -
                // 0x022FEFA0 = 0x34, like 0x022FEFB4 - 0x022FEF80.
                TransfersInfo.Address = 0x022FEFA0;
                TransfersDate.Address = 0x022FEFD4;
                Language.Address = 0x0256E400;
                // LanguagesSpoken sits 0x18 past CurrentDateTime (0x0256E5B0 - 0x0256E598), the
                // same gap as 0x0256E590 - 0x0256E578 in DVD_11_1.
                LanguagesSpoken.Address = 0x0256E5B0;
                // Training is derived as 0x022FEFD4 - 0x100 = 0x022FEED4, so this line must follow
                // the TransfersDate assignment.
                Training.Address = TransfersDate.Address - 0x100;
            }
        }

        #endregion
    }
}
