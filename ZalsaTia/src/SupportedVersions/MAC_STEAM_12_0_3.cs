/*
 * Describes one Mac OS X Steam build to the framework. It names the build, decides which game
 * processes it accepts, checks that the in-game date read from memory looks sane, and supplies a
 * fixed table of addresses and per-table layout settings. The nested VersionMemoryAddresses
 * constructor does all the setup in one pass: first it chooses which offset set each object family
 * uses, then the layout of each table, then each table's address. HasValidGameDate depends on that
 * table, because it reads the date from CurrentDateTime.Address.
 */
using System;
using ZalsaTia.Attributes;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;
using ZalsaTia.ProcessFunctions;

namespace ZalsaTia.SupportedVersions
{
    /// <summary>
    /// Implements FMSupportedVersion. The interface members below are fixed answers for this one
    /// build, except the date check, which reads live memory.
    /// </summary>
    class MAC_STEAM_12_0_3 : FMSupportedVersion
    {
        public MAC_STEAM_12_0_3()
        {

            // Built once here and never replaced, because the setter is private and nothing else
            // in the class assigns it. Every address the other members read comes from this
            // object.
            MemoryAddresses = new VersionMemoryAddresses();
        }

        #region FMSupportedVersion Members

        public OSType OperatingSystem
        {
            get { return OSType.MacOSX; }
        }

        public string Description
        {
            get { return "12.0.3 231654 STEAM"; }
        }

        public string MD5
        {
            get { return ""; }
        }

        /// <summary>
        /// Only the Injection access method is tied to an exact build. The process's version text
        /// must end with 12.0.3f231654 under invariant-culture comparison, so a process reporting
        /// 12.0.3f231655 is rejected. Any other access method is accepted without looking at the
        /// process at all.
        /// </summary>
        public bool SupportsProcess(ZalsaTia.ProcessFunctions.GameProcess process, AccessMethod method)
        {
            if (method == AccessMethod.Process)
            {
                if (!process.VersionDescription.EndsWith("12.0.3f231654", StringComparison.InvariantCulture))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Reads the current game date from memory and accepts it only when its year is from 2009
        /// to 2199 inclusive. For example, a date in 2012 passes, while a year of 2008, 2200 or 1
        /// fails.
        /// </summary>
        public bool HasValidGameDate()
        {
            DateTime date = ProcessManager.ReadDateTime(this.MemoryAddresses.CurrentDateTime.Address);

            if (date.Year <= 2008 || date.Year >= 2200)
            {
                return false;
            }

            return true;
        }

        public bool GenericVersion
        {
            get
            {
                return false;
            }
        }
        #endregion

        public FMObjectsMemoryAddresses MemoryAddresses { get; private set; }
        /// <summary>
        /// Address table for this build. Each object family's offset set is chosen by a named
        /// setter, each table gets a MemoryAddressAttribute describing its count and entry layout,
        /// and each table then receives a fixed address in the game's memory.
        /// </summary>
        public class VersionMemoryAddresses : FMObjectsMemoryAddresses
        {
            public VersionMemoryAddresses()
            {
                PlayerValue = 64730728;
                StaffValue = 64712216;
                PlayerStaffValue = 64744016;
                AgentValue = 0;
                GamerValue = 64778400;
                LeagueOffsets.GROUP_COMPETITION_VALUE = 31786668;
                LeagueOffsets.NORMAL_COMPETITION_VALUE = 31744164;
                RightFinancesValue = 64765640;
                PlayerClauseOffsets.flagAppearenceMoney = 32967228;
                PlayerClauseOffsets.flagPlayerBuyBack = 32967156;
                PlayerClauseOffsets.flagSellOnClause = 31141940;
                
                // The setters run in order. Where one offset class is set twice, as
                // KitAndColoursOffsets and GamerOffsets are here, anything the later call assigns
                // replaces what the earlier one set, so reordering these lines can change which
                // offsets end up live.
                KnowledgeOffsets.setFM_10_2_0();
                KitAndColoursOffsets.setFM_10_2_0();
                SponsorOffsets.setFM_10_2_0();
                GamerOffsets.setFM_11_2_0();
                PlayerClauseOffsets.setFM_11_0_0();
                LeagueOffsets.setFM_11_0_0();
                StadiumOffsets.setFM_11_0_0();
                TransferOffsets.setFM_11_0_0();
                PlayerStaffOffsets.setFM_11_0_0();
                TacticFamiliarityOffsets.setFM_11_0_0();
                AgentOffsets.setFM_12_0_1();
                // Team, club, player, contract and staff offsets use the Mac-specific 12.0.1
                // setters, while the other 12.0.1 families use the shared ones.
                TeamOffsets.setMAC_FM_12_0_1();
                ClubOffsets.setMAC_FM_12_0_1();
                PlayerOffsets.setMAC_FM_12_0_1();
                SkillOffsets.setFM_12_0_1();
                CountryOffsets.setFM_12_0_1();
                InjuryOffsets.setFM_12_0_1();
                ContractOffsets.setMAC_FM_12_0_1();
                FinancialOffsets.setFM_12_0_1();
                StaffOffsets.setMAC_FM_12_0_1();
                PositionOffsets.setFM_12_0_1();
                KitAndColoursOffsets.setFM_12_0_1();
                GamerOffsets.setFM_12_0_1();

                
                // Most tables share one layout: CountType.FM2012, 0x20 bytes skipped, a 4-byte
                // count and base object offset 0. Player, RetireDates, TransfersInfo,
                // TransfersDate and LanguagesSpoken differ by skipping nothing. CurrentDateTime,
                // ActiveObject, ClubsDebt and Training leave Type unset.
                Awards = new MemoryAddressAttribute();
                Awards.Type = MemoryAddressAttribute.CountType.FM2012;
                Awards.BytesToSkip = 0x20;
                Awards.CountLength = 4;
                Awards.BaseObjectOffset = 0;

                Agreement = new MemoryAddressAttribute();
                Agreement.Type = MemoryAddressAttribute.CountType.FM2012;
                Agreement.BytesToSkip = 0x20;
                Agreement.CountLength = 4;
                Agreement.BaseObjectOffset = 0;

                Competitions = new MemoryAddressAttribute();
                Competitions.Type = MemoryAddressAttribute.CountType.FM2012;
                Competitions.BytesToSkip = 0x20;
                Competitions.CountLength = 4;
                Competitions.BaseObjectOffset = 0;

                Club = new MemoryAddressAttribute();
                Club.Type = MemoryAddressAttribute.CountType.FM2012;
                Club.BytesToSkip = 0x20;
                Club.CountLength = 4;
                Club.BaseObjectOffset = 0;

                Persons = new MemoryAddressAttribute();
                Persons.Type = MemoryAddressAttribute.CountType.FM2012;
                Persons.BytesToSkip = 0x20;
                Persons.CountLength = 4;
                Persons.BaseObjectOffset = 0;

                Team = new MemoryAddressAttribute();
                Team.Type = MemoryAddressAttribute.CountType.FM2012;
                Team.BytesToSkip = 0x20;
                Team.CountLength = 4;
                Team.BaseObjectOffset = 0;

                Injury = new MemoryAddressAttribute();
                Injury.Type = MemoryAddressAttribute.CountType.FM2012;
                Injury.BytesToSkip = 0x20;
                Injury.CountLength = 4;
                Injury.BaseObjectOffset = 0;

                MediaSource = new MemoryAddressAttribute();
                MediaSource.Type = MemoryAddressAttribute.CountType.FM2012;
                MediaSource.BytesToSkip = 0x20;
                MediaSource.CountLength = 4;
                MediaSource.BaseObjectOffset = 0;

                LocalRegion = new MemoryAddressAttribute();
                LocalRegion.Type = MemoryAddressAttribute.CountType.FM2012;
                LocalRegion.BytesToSkip = 0x20;
                LocalRegion.CountLength = 4;
                LocalRegion.BaseObjectOffset = 0;

                Weather = new MemoryAddressAttribute();
                Weather.Type = MemoryAddressAttribute.CountType.FM2012;
                Weather.BytesToSkip = 0x20;
                Weather.CountLength = 4;
                Weather.BaseObjectOffset = 0;

                // Skips no bytes and, unlike the shared layout, never assigns BaseObjectOffset.
                Player = new MemoryAddressAttribute();
                Player.Type = MemoryAddressAttribute.CountType.FM2012;
                Player.BytesToSkip = 0;
                Player.CountLength = 4;

                City = new MemoryAddressAttribute();
                City.Type = MemoryAddressAttribute.CountType.FM2012;
                City.BytesToSkip = 0x20;
                City.CountLength = 4;
                City.BaseObjectOffset = 0;

                Country = new MemoryAddressAttribute();
                Country.Type = MemoryAddressAttribute.CountType.FM2012;
                Country.BytesToSkip = 0x20;
                Country.CountLength = 4;
                Country.BaseObjectOffset = 0;

                Continent = new MemoryAddressAttribute();
                Continent.Type = MemoryAddressAttribute.CountType.FM2012;
                Continent.BytesToSkip = 0x20;
                Continent.CountLength = 4;
                Continent.BaseObjectOffset = 0;

                Stadium = new MemoryAddressAttribute();
                Stadium.Type = MemoryAddressAttribute.CountType.FM2012;
                Stadium.BytesToSkip = 0x20;
                Stadium.CountLength = 4;
                Stadium.BaseObjectOffset = 0;

                
            
                // HasValidGameDate reads the game date through this entry, using the address
                // assigned further down.
                CurrentDateTime = new MemoryAddressAttribute();
                CurrentDateTime.BytesToSkip = 0;
                CurrentDateTime.CountLength = 4;

                
                // Skips 0x48 bytes instead of 0x20 and sets no count type.
                ActiveObject = new MemoryAddressAttribute();
                ActiveObject.BytesToSkip = 0x48;
                ActiveObject.CountLength = 4;

                RetireDates = new MemoryAddressAttribute();
                RetireDates.Type = MemoryAddressAttribute.CountType.FM2012;
                RetireDates.BytesToSkip = 0;
                RetireDates.CountLength = 4;

                TransfersInfo = new MemoryAddressAttribute();
                TransfersInfo.Type = MemoryAddressAttribute.CountType.FM2012;
                TransfersInfo.BytesToSkip = 0;
                TransfersInfo.CountLength = 4;

                TransfersDate = new MemoryAddressAttribute();
                TransfersDate.Type = MemoryAddressAttribute.CountType.FM2012;
                TransfersDate.BytesToSkip = 0;
                TransfersDate.CountLength = 4;

                Language = new MemoryAddressAttribute();
                Language.Type = MemoryAddressAttribute.CountType.FM2012;
                Language.BytesToSkip = 0x20;
                Language.CountLength = 4;
                Language.BaseObjectOffset = 0;

                LanguagesSpoken = new MemoryAddressAttribute();
                LanguagesSpoken.Type = MemoryAddressAttribute.CountType.FM2012;
                LanguagesSpoken.BytesToSkip = 0;
                LanguagesSpoken.CountLength = 4;
                
                // The only entry with an 8-byte count, a 4-byte skip and LenghtAtSecondStep set.
                ClubsDebt = new MemoryAddressAttribute();
                ClubsDebt.BytesToSkip = 0x4;
                ClubsDebt.CountLength = 8;
                ClubsDebt.LenghtAtSecondStep = true;

                Training = new MemoryAddressAttribute();
                Training.BytesToSkip = 0;
                Training.CountLength = 4;

                
                // Each Address is set on the attribute object created above, so this block must
                // stay after those constructions. Setting an address earlier would be lost when
                // the object is replaced by a new one. Most table addresses fall between 68216780
                // and 68217248, while ActiveObject, ClubsDebt and the retire and transfer entries
                // lie between 36786332 and 36799828.
                Agreement.Address = 68216888;
                Competitions.Address = 68216788;
                Club.Address = 68216784;
                Persons.Address = 68216824;
                Team.Address = 68216872;
                Weather.Address = 68216876;
                City.Address = 68216780;
                Country.Address = 68216816;
                Continent.Address = 68216792;
                Injury.Address = 68216800;
                LocalRegion.Address = 68216812;
                MediaSource.Address = 68216844;
                Stadium.Address = 68216860;
                // HasValidGameDate reads the game date from this address.
                CurrentDateTime.Address = 68217224;
                ActiveObject.Address = 36786332;
                ClubsDebt.Address = 36786656;
                SaveGameOffset = 66468240;
                RetireDates.Address = 36798032;
                TransfersInfo.Address = 36799776;
                TransfersDate.Address = 36799828;
                Language.Address = 68216808;
                LanguagesSpoken.Address =68217248;
            }
        }

    }
}
