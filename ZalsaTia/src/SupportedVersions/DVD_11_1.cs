/*
 * Describes one build of the game process to the editor: how the build is identified and the fixed
 * memory layout used to read it. The constructor creates the nested VersionMemoryAddresses object,
 * and SupportsProcess depends on it because it reads the in-game date from that object's
 * CurrentDateTime address. When the process is accessed directly, SupportsProcess first requires
 * an exact match on the file version string. It then rejects the process if the date read is
 * outside the years 2009 to 2199. The nested class fills the inherited address members with base
 * addresses and per-table read settings, and it calls setter methods that load field offsets for
 * each object kind.
 */
using System;
using ZalsaTia.DataManagment;
using ZalsaTia.ProcessFunctions;
using ZalsaTia.Attributes;
using ZalsaTia.Offsets;

namespace ZalsaTia.SupportedVersions
{
    class DVD_11_1 : FMSupportedVersion
    {
        /// <summary>
        /// The two hashes are not compared anywhere in this class; the MD5 property only joins them
        /// with " - " for display.
        /// </summary>
        private string md5_1 = "0eca6ca2db3a4890c2023ed5dd135cd6";
        private string md5_2 = "16d0707b32834922b80f96395d91bccf";

        public DVD_11_1()
        {
            MemoryAddresses = new VersionMemoryAddresses();
        }

        #region FMSupportedVersion Members

        public OSType OperatingSystem
        {
            get { return OSType.Windows; }
        }

        public string Description
        {
            get { return "11.1.0.157094 DVD"; }
        }

        public string MD5
        {
            get { return md5_1 + " - " + md5_2; }
        }

        /// <summary>
        /// With any access method other than Process, the version-string check is skipped, and only
        /// the date check decides the result.
        /// </summary>
        public bool SupportsProcess(GameProcess process, AccessMethod method)
        {
            if (method == AccessMethod.Process)
            {
                if (!process.VersionDescription.Equals("11.1.0f157094", StringComparison.InvariantCulture))
                    return false;
            }

            // This read works only because the constructor has already assigned MemoryAddresses
            // and CurrentDateTime.Address is set in the nested constructor.
            DateTime date = ProcessManager.ReadDateTime(MemoryAddresses.CurrentDateTime.Address);

            // Both bounds are exclusive, so 2008 fails, 2009 passes, 2199 passes and 2200 fails.
            if (date.Year <= 2008 || date.Year >= 2200)
                return false;

            return true;
        }

        /// <summary>
        /// The private setter means only this class assigns the layout, once, in its constructor.
        /// </summary>
        public FMObjectsMemoryAddresses MemoryAddresses { get; private set; }
        // SupportsProcess already checks the in-game date for this build.
        public bool HasValidGameDate() { return true; }
        public bool GenericVersion { get { return false; } }

        #endregion

        #region VersionMemoryAddresses Class

        /// <summary>
        /// Fills the inherited FMObjectsMemoryAddresses members for this build. Assignment order
        /// matters in two places: ActiveObject.BytesToSkip is set twice and keeps the later value,
        /// and Training.Address is computed from TransfersDate.Address, so it must come after that
        /// assignment.
        /// </summary>
        public class VersionMemoryAddresses : FMObjectsMemoryAddresses
        {
            public VersionMemoryAddresses()
            {
                // These are single absolute values assigned directly, unlike the table entries
                // below, which are built from MemoryAddressAttribute objects.
                PlayerValue = 0x01F0B46C;
                StaffValue = 0x01F0A614;
                PlayerStaffValue = 0x01F5F664;
                GamerValue = 0x01F13834;
                AgentValue = 0x01F5D3AC;
                LeagueOffsets.GROUP_COMPETITION_VALUE = 0x01E39DCC;
                LeagueOffsets.NORMAL_COMPETITION_VALUE = 0x01E2F7C4;
                RightFinancesValue = 0x01F09694;

                PlayerClauseOffsets.flagAppearenceMoney = 0x01F4F034;
                PlayerClauseOffsets.flagPlayerBuyBack = 0x01F4EFEC;
                PlayerClauseOffsets.flagSellOnClause = 0x01D9CB34;

                // Field offsets are taken from three different builds' setters, 10.2.0, 11.1.0 and
                // 11.0.0, chosen per object kind rather than from one build.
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

                // Most table entries share the same settings: skip 40 bytes, a 4-byte count and a
                // base object offset of 0. The entries that skip 0 bytes leave BaseObjectOffset at
                // its default.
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

                // ClubsDebt is the only entry with an 8-byte count, a 4-byte skip and
                // LenghtAtSecondStep set.
                ClubsDebt = new MemoryAddressAttribute();
                ClubsDebt.BytesToSkip = 4;
                ClubsDebt.CountLength = 8;
                ClubsDebt.LenghtAtSecondStep = true;

                Training = new MemoryAddressAttribute();
                Training.BytesToSkip = 0;
                Training.CountLength = 4;

                // This overrides the 0 assigned earlier; the last assignment wins, so ActiveObject
                // skips 0x48 (72) bytes.
                ActiveObject.BytesToSkip = 0x48;

                // These are fixed absolute addresses in this build's process; a different build
                // needs its own values.
                Agreement.Address = 0x0256E430;
                Competitions.Address = 0x0256E3CC;
                Club.Address = 0x0256E3C8;
                Persons.Address = 0x0256E3F0;
                Team.Address = 0x0256E420;
                Weather.Address = 0x0256E424;
                City.Address = 0x0256E3C4;
                Country.Address = 0x0256E3E8;
                Continent.Address = 0x0256E3D0;
                Injury.Address = 0x0256E3D8;
                LocalRegion.Address = 0x0256E3E4;
                MediaSource.Address = 0x0256E404;
                Stadium.Address = 0x0256E414;
                // SupportsProcess reads the game date from this address when checking a process.
                CurrentDateTime.Address = 0x0256E578;
                ActiveObject.Address = 0x022FBABC;
                SaveGameOffset = 0x022EE010;
                RetireDates.Address = 0x022FE8B8;
                TransfersInfo.Address = 0x022FEF80;
                TransfersDate.Address = 0x022FEFB4;
                Language.Address = 0x0256E3E0;
                LanguagesSpoken.Address = 0x0256E590;
                ClubsDebt.Address = 0x022FBBE8;
                // This resolves to 0x022FEFB4 - 0x100 = 0x022FEEB4, and it depends on
                // TransfersDate.Address being assigned earlier in this constructor.
                Training.Address = TransfersDate.Address - 0x100;
            }
        }

        #endregion
    }
}
