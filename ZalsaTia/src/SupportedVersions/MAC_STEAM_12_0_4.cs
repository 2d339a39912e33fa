/*
 * Describes one Mac Steam build of the game to the editor: how to tell whether a running process
 * matches it, how to sanity-check a read, and where each kind of game object lives in its memory.
 * The constructor builds a VersionMemoryAddresses table once. HasValidGameDate then reads the
 * current date through that table's CurrentDateTime address, so the table has to exist before any
 * read. The nested class fills the address fields in three stages: direct per-type values, shared
 * layout presets chosen by set calls, and list descriptors whose addresses are assigned last.
 */
using ZalsaTia.ProcessFunctions;
using System;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;
using ZalsaTia.Attributes;

namespace ZalsaTia.SupportedVersions
{
    class MAC_STEAM_12_0_4 : FMSupportedVersion
    {

        /// <summary>
        /// Building the table here means every instance carries a fully populated table, with
        /// nothing loaded later before HasValidGameDate runs.
        /// </summary>
        public MAC_STEAM_12_0_4()
        {
            MemoryAddresses = new VersionMemoryAddresses();
        }

        #region FMSupportedVersion Members

        /// <summary>
        /// Fixed to MacOSX for this build.
        /// </summary>
        public OSType OperatingSystem
        {
            get { return OSType.MacOSX; }
        }

        public string Description
        {
            // The text shown for this build; SupportsProcess does not compare it against the
            // process and checks its own suffix instead.
            get { return "12.0.4 233648 STEAM"; }
        }

        public string MD5
        {
            get { return ""; }
        }

        /// <summary>
        /// For every access method the process version text must end with 12.0.4f233648 under
        /// an invariant-culture comparison, so a description ending in 12.0.4f233649 is rejected.
        /// </summary>
        public bool SupportsProcess(GameProcess process, AccessMethod method)
        {
            if (!process.VersionDescription.EndsWith("12.0.4f233648", System.StringComparison.InvariantCulture))
                return false;

            return true;
        }

        public bool HasValidGameDate()
        {
            // Reads the date from this build's CurrentDateTime address and accepts only the years
            // 2009 through 2199. So 2012 passes, while 2008, 2200 or a value in year 1 fail.
            DateTime gameDate = ProcessManager.ReadDateTime(MemoryAddresses.CurrentDateTime.Address);
            if (gameDate.Year <= 2008 || gameDate.Year >= 2200)
                return false;

            return true;
        }

        /// <summary>
        /// Reports false, so this description is build-specific.
        /// </summary>
        public bool GenericVersion
        {
            get { return false; }
        }

        #endregion

        /// <summary>
        /// Only the constructor assigns it, so callers always see the VersionMemoryAddresses built
        /// there.
        /// </summary>
        public FMObjectsMemoryAddresses MemoryAddresses
        {
            get;
            private set;
        }

        /// <summary>
        /// All setup happens in the constructor; nothing is computed later.
        /// </summary>
        public class VersionMemoryAddresses : FMObjectsMemoryAddresses
        {
            public VersionMemoryAddresses()
            {
                // Per-type values for this build are assigned directly as decimal numbers; they
                // are specific to this release and are used as given.
                PlayerValue = 64612008;
                StaffValue = 64593496;
                PlayerStaffValue = 64625296;
                AgentValue = 0;
                GamerValue = 64659680;
                LeagueOffsets.GROUP_COMPETITION_VALUE = 31786668;
                LeagueOffsets.NORMAL_COMPETITION_VALUE = 31744164;
                RightFinancesValue = 64646920;
                PlayerClauseOffsets.flagAppearenceMoney = 32967228;
                PlayerClauseOffsets.flagPlayerBuyBack = 32967156;
                PlayerClauseOffsets.flagSellOnClause = 31141940;
                // Each set call loads a preset layout for one offset group. Order matters where a
                // group is set twice: KitAndColoursOffsets and GamerOffsets get an older preset
                // first and a 12.0.1 preset later, so anything the later call writes wins.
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
                
                // Most lists share one descriptor shape: the FM2012 count type, 32 bytes skipped,
                // a 4-byte count and a base object offset of 0. Each list gets its own
                // MemoryAddressAttribute, so changing one list's settings never affects another.
                Awards = new MemoryAddressAttribute();
                Awards.Type = MemoryAddressAttribute.CountType.FM2012;
                Awards.BytesToSkip = 32;
                Awards.CountLength = 4;
                Awards.BaseObjectOffset = 0;
                
                Agreement = new MemoryAddressAttribute();
                Agreement.Type = MemoryAddressAttribute.CountType.FM2012;
                Agreement.BytesToSkip = 32;
                Agreement.CountLength = 4;
                Agreement.BaseObjectOffset = 0;

                Competitions = new MemoryAddressAttribute();
                Competitions.Type = MemoryAddressAttribute.CountType.FM2012;
                Competitions.BytesToSkip = 32;
                Competitions.CountLength = 4;
                Competitions.BaseObjectOffset = 0;

                Club = new MemoryAddressAttribute();
                Club.Type = MemoryAddressAttribute.CountType.FM2012;
                Club.BytesToSkip = 32;
                Club.CountLength = 4;
                Club.BaseObjectOffset = 0;

                Persons = new MemoryAddressAttribute();
                Persons.Type = MemoryAddressAttribute.CountType.FM2012;
                Persons.BytesToSkip = 32;
                Persons.CountLength = 4;
                Persons.BaseObjectOffset = 0;

                Team = new MemoryAddressAttribute();
                Team.Type = MemoryAddressAttribute.CountType.FM2012;
                Team.BytesToSkip = 32;
                Team.CountLength = 4;
                Team.BaseObjectOffset = 0;

                Injury = new MemoryAddressAttribute();
                Injury.Type = MemoryAddressAttribute.CountType.FM2012;
                Injury.BytesToSkip = 32;
                Injury.CountLength = 4;
                Injury.BaseObjectOffset = 0;

                MediaSource = new MemoryAddressAttribute();
                MediaSource.Type = MemoryAddressAttribute.CountType.FM2012;
                MediaSource.BytesToSkip = 32;
                MediaSource.CountLength = 4;
                MediaSource.BaseObjectOffset = 0;

                LocalRegion = new MemoryAddressAttribute();
                LocalRegion.Type = MemoryAddressAttribute.CountType.FM2012;
                LocalRegion.BytesToSkip = 32;
                LocalRegion.CountLength = 4;
                LocalRegion.BaseObjectOffset = 0;

                Weather = new MemoryAddressAttribute();
                Weather.Type = MemoryAddressAttribute.CountType.FM2012;
                Weather.BytesToSkip = 32;
                Weather.CountLength = 4;
                Weather.BaseObjectOffset = 0;

                // Player differs from the lists above: it skips no bytes and leaves
                // BaseObjectOffset unset here.
                Player = new MemoryAddressAttribute();
                Player.Type = MemoryAddressAttribute.CountType.FM2012;
                Player.BytesToSkip = 0;
                Player.CountLength = 4;

                City = new MemoryAddressAttribute();
                City.Type = MemoryAddressAttribute.CountType.FM2012;
                City.BytesToSkip = 32;
                City.CountLength = 4;
                City.BaseObjectOffset = 0;

                Country = new MemoryAddressAttribute();
                Country.Type = MemoryAddressAttribute.CountType.FM2012;
                Country.BytesToSkip = 32;
                Country.CountLength = 4;
                Country.BaseObjectOffset = 0;

                Continent = new MemoryAddressAttribute();
                Continent.Type = MemoryAddressAttribute.CountType.FM2012;
                Continent.BytesToSkip = 32;
                Continent.CountLength = 4;
                Continent.BaseObjectOffset = 0;

                Stadium = new MemoryAddressAttribute();
                Stadium.Type = MemoryAddressAttribute.CountType.FM2012;
                Stadium.BytesToSkip = 32;
                Stadium.CountLength = 4;
                Stadium.BaseObjectOffset = 0;

                // CurrentDateTime, ActiveObject, ClubsDebt and Training set no Type, so they keep
                // whatever the attribute starts with.
                CurrentDateTime = new MemoryAddressAttribute();
                CurrentDateTime.BytesToSkip = 0;
                CurrentDateTime.CountLength = 4;

                ActiveObject = new MemoryAddressAttribute();
                // ActiveObject skips 72 bytes before its 4-byte count.
                ActiveObject.BytesToSkip = 72;
                ActiveObject.CountLength = 4;

                // RetireDates, TransfersInfo, TransfersDate and LanguagesSpoken use the FM2012
                // type but skip no bytes.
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
                Language.BytesToSkip = 32;
                Language.CountLength = 4;
                Language.BaseObjectOffset = 0;

                LanguagesSpoken = new MemoryAddressAttribute();
                LanguagesSpoken.Type = MemoryAddressAttribute.CountType.FM2012;
                LanguagesSpoken.BytesToSkip = 0;
                LanguagesSpoken.CountLength = 4;

                // ClubsDebt reads an 8-byte length after skipping 4 bytes, with LenghtAtSecondStep
                // set.
                ClubsDebt = new MemoryAddressAttribute();
                ClubsDebt.BytesToSkip = 4;
                ClubsDebt.CountLength = 8;
                ClubsDebt.LenghtAtSecondStep = true;

                Training = new MemoryAddressAttribute();
                Training.BytesToSkip = 0;
                Training.CountLength = 4;

                // Addresses are assigned only after every attribute has been created. Moving one
                // of these lines above its new MemoryAddressAttribute would lose the value when
                // the object is replaced.
                Agreement.Address = 68098168;
                Competitions.Address = 68098068;
                Club.Address = 68098064;
                Persons.Address = 68098104;
                Team.Address = 68098152;
                Weather.Address = 68098156;
                City.Address = 68098060;
                Country.Address = 68098096;
                Continent.Address = 68098072;
                Injury.Address = 68098080;
                LocalRegion.Address = 68098092;
                MediaSource.Address = 68098124;
                Stadium.Address = 68098140;
                CurrentDateTime.Address = 68098504;
                ActiveObject.Address = 36786332;
                ClubsDebt.Address = -1;
                // SaveGameOffset is a plain value on the table, not a MemoryAddressAttribute.
                SaveGameOffset = 66349520;
                RetireDates.Address = 36798032;
                TransfersInfo.Address = 36799776;
                TransfersDate.Address = 36799828;
                Language.Address = 68098088;
                LanguagesSpoken.Address = 68098528;
            }
        }
    }
}
