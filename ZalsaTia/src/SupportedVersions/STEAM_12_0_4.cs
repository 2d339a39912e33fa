/*
 * Describes one game build to the editor. The class reports its platform and label, decides
 * whether an attached process is that build, and builds a table of pointer addresses, list layouts
 * and field-offset sets that the editor reads memory through. The constructor creates that table
 * once and stores it in MemoryAddresses. HasValidGameDate then uses the table to read the in-game
 * date from the process. SupportsProcess is the version check for OpenProcess access, and the date
 * check is a second test that the table fits the running game.
 */
namespace ZalsaTia.SupportedVersions
{
    using System;
    using ZalsaTia.DataManagment;
    using ZalsaTia.Offsets;
    using ZalsaTia.Attributes;
    using ZalsaTia.ProcessFunctions;

    /// <summary>
    /// Implements FMSupportedVersion for a single Windows build; GenericVersion returns false for
    /// it, so it is chosen only through the process and date checks below.
    /// </summary>
    class STEAM_12_0_4 : FMSupportedVersion
    {
        /// <summary>
        /// The table is created here because MemoryAddresses has a private setter, and every member
        /// that reads game memory depends on this having run first.
        /// </summary>
        public STEAM_12_0_4() : base()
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
            get { return "12.0.4 233639 STEAM"; }
        }

        public string MD5
        {
            get { return "-"; }
        }

        /// <summary>
        /// Only the OpenProcess access method is checked. The process's version text must equal the
        /// build string exactly, with case and every character counted, or false is returned. Any
        /// other access method is accepted without a check, so for those the caller has only
        /// HasValidGameDate to confirm the build.
        /// </summary>
        public bool SupportsProcess(GameProcess process, AccessMethod method)
        {
            if (method == AccessMethod.Process)
            {
                if (!process.VersionDescription.Equals("12.0.4f233639", StringComparison.InvariantCulture))
                {
                    return false;
                }
            }

            return true;
        }

        public bool HasValidGameDate()
        {
            // Reads the date at the address held in CurrentDateTime. If the address does not fit
            // the running build, the bytes read give an unrelated date, so a year outside the
            // range below is taken as a sign that the table does not fit this game.
            DateTime currentDate = ProcessManager.ReadDateTime(MemoryAddresses.CurrentDateTime.Address);
            // Accepted years run from 2009 through 2199 inclusive. A read of 2008 or 2200 returns
            // false, while 2011 returns true.
            if (currentDate.Year <= 2008 || currentDate.Year >= 2200)
            {
                return false;
            }
            return true;
        }

        public bool GenericVersion
        {
            get { return false; }
        }

        /// <summary>
        /// Set once in the constructor to a VersionMemoryAddresses instance; the private setter
        /// keeps callers from replacing the table.
        /// </summary>
        public FMObjectsMemoryAddresses MemoryAddresses
        {
            get;
            private set;
        }

        #endregion


        /// <summary>
        /// Class that contains all memory addresses for the supported FM version.
        /// </summary>
        public class VersionMemoryAddresses : FMObjectsMemoryAddresses
        {
            /// <summary>
            /// Fills the table in three groups: single values and per-type offset sets, then a list
            /// layout for each object kind, then the base address of each list in game memory. The
            /// Address lines must stay after the lines that create their layout objects. If an
            /// address is assigned before its object is created, the assignment fails or is lost.
            /// </summary>
            public VersionMemoryAddresses()
            {
                OfficialValue = 0x0279B534;
                PlayerValue = 0x0278CC24;
                StaffValue = 0x0276D8AC;
                PlayerStaffValue = 0x027C8ECC;
                AgentValue = 0x027C3614;
                GamerValue = 0x0276497C;
                // These league and clause values are written before the setFM calls below, which
                // run on the same offset classes, so keep that order in mind when moving either
                // group.
                LeagueOffsets.GROUP_COMPETITION_VALUE = 0x02836EF4;
                LeagueOffsets.NORMAL_COMPETITION_VALUE = 0x028367BC;
                RightFinancesValue = 0x0276AB3C;
                PlayerClauseOffsets.flagSellOnClause = 0x02677F9C;
                PlayerClauseOffsets.flagAppearenceMoney = 0x0278BE74;
                PlayerClauseOffsets.flagPlayerBuyBack = 0x0278BE2C;
                // Offset sets come from several builds. Knowledge and sponsor use the 10.2.0
                // layout, transfer and tactic familiarity use the 11.0.0 one, and the rest use
                // 12.0.1, except officials, which use 12.0.4. Changing one call changes how every
                // field of that object kind is read.
                KnowledgeOffsets.setFM_10_2_0();
                SponsorOffsets.setFM_10_2_0();
                TransferOffsets.setFM_11_0_0();
                TacticFamiliarityOffsets.setFM_11_0_0();

                ClubOffsets.setFM_12_0_1();
                CountryOffsets.setFM_12_0_1();
                ContinentOffsets.setFM_12_0_1();
                AgreementOffsets.setFM_12_0_1();
                PersonOffsets.setFM_12_0_1();
                PlayerOffsets.setFM_12_0_1();
                PositionOffsets.setFM_12_0_1();
                SkillOffsets.setFM_12_0_1();
                ContractOffsets.setFM_12_0_1();
                TeamOffsets.setFM_12_0_1();
                LeagueOffsets.setFM_12_0_1();
                StadiumOffsets.setFM_12_0_1();
                StaffOffsets.setFM_12_0_1();
                StaffSkillOffsets.setFM_12_0_1();
                CityOffsets.setFM12_0_1();
                KitAndColoursOffsets.setFM_12_0_1();
                GamerOffsets.setFM_12_0_1();
                FinancialOffsets.setFM_12_0_1();
                PlayerClauseOffsets.setFM_12_0_1();
                PlayerStaffOffsets.setFM_12_0_1();
                InjuryOffsets.setFM_12_0_1();
                WeatherOffsets.setFM_12_0_1();
                AgentOffsets.setFM_12_0_1();
                OfficialOffsets.setFM_12_0_4();
                AwardOffsets.setFM_12_0_1();
                MediaSourcesOffsets.setFM_12_0_1();

                // Most lists share one layout: the FM2012 count style, 0x30 bytes skipped before
                // the count, a 4-byte count and objects starting at offset 0 from the base. Awards
                // is the first list to use it.
                Awards = new MemoryAddressAttribute();
                Awards.Type = MemoryAddressAttribute.CountType.FM2012;
                Awards.BytesToSkip = 0x30;
                Awards.CountLength = 4;
                Awards.BaseObjectOffset = 0x0;

                Agreement = new MemoryAddressAttribute();
                Agreement.Type = MemoryAddressAttribute.CountType.FM2012;
                Agreement.BytesToSkip = 0x30;
                Agreement.CountLength = 4;
                Agreement.BaseObjectOffset = 0x0;

                Competitions = new MemoryAddressAttribute();
                Competitions.Type = MemoryAddressAttribute.CountType.FM2012;
                Competitions.BytesToSkip = 0x30;
                Competitions.CountLength = 4;
                Competitions.BaseObjectOffset = 0x0;

                Club = new MemoryAddressAttribute();
                Club.Type = MemoryAddressAttribute.CountType.FM2012;
                Club.BytesToSkip = 0x30;
                Club.CountLength = 4;
                Club.BaseObjectOffset = 0x0;

                Persons = new MemoryAddressAttribute();
                Persons.Type = MemoryAddressAttribute.CountType.FM2012;
                Persons.BytesToSkip = 0x30;
                Persons.CountLength = 4;
                Persons.BaseObjectOffset = 0x0;

                Team = new MemoryAddressAttribute();
                Team.Type = MemoryAddressAttribute.CountType.FM2012;
                Team.BytesToSkip = 0x30;
                Team.CountLength = 4;
                Team.BaseObjectOffset = 0x0;

                Injury = new MemoryAddressAttribute();
                Injury.Type = MemoryAddressAttribute.CountType.FM2012;
                Injury.BytesToSkip = 0x30;
                Injury.CountLength = 4;
                Injury.BaseObjectOffset = 0x0;

                MediaSource = new MemoryAddressAttribute();
                MediaSource.Type = MemoryAddressAttribute.CountType.FM2012;
                MediaSource.BytesToSkip = 0x30;
                MediaSource.CountLength = 4;
                MediaSource.BaseObjectOffset = 0x0;

                LocalRegion = new MemoryAddressAttribute();
                LocalRegion.Type = MemoryAddressAttribute.CountType.FM2012;
                LocalRegion.BytesToSkip = 0x30;
                LocalRegion.CountLength = 4;
                LocalRegion.BaseObjectOffset = 0x0;

                Weather = new MemoryAddressAttribute();
                Weather.Type = MemoryAddressAttribute.CountType.FM2012;
                Weather.BytesToSkip = 0x30;
                Weather.CountLength = 4;
                Weather.BaseObjectOffset = 0x0;

                // Player differs from the shared layout. Nothing is skipped before its count, and
                // BaseObjectOffset is left at whatever value the attribute starts with.
                Player = new MemoryAddressAttribute();
                Player.Type = MemoryAddressAttribute.CountType.FM2012;
                Player.BytesToSkip = 0x00;
                Player.CountLength = 4;

                City = new MemoryAddressAttribute();
                City.Type = MemoryAddressAttribute.CountType.FM2012;
                City.BytesToSkip = 0x30;
                City.CountLength = 4;
                City.BaseObjectOffset = 0x0;

                Country = new MemoryAddressAttribute();
                Country.Type = MemoryAddressAttribute.CountType.FM2012;
                Country.BytesToSkip = 0x30;
                Country.CountLength = 4;
                Country.BaseObjectOffset = 0x0;

                Continent = new MemoryAddressAttribute();
                Continent.Type = MemoryAddressAttribute.CountType.FM2012;
                Continent.BytesToSkip = 0x30;
                Continent.CountLength = 4;
                Continent.BaseObjectOffset = 0x0;

                Stadium = new MemoryAddressAttribute();
                Stadium.Type = MemoryAddressAttribute.CountType.FM2012;
                Stadium.BytesToSkip = 0x30;
                Stadium.CountLength = 4;
                Stadium.BaseObjectOffset = 0x0;

                // CurrentDateTime and ActiveObject are given no CountType, so they keep the
                // attribute's default type. ActiveObject also skips 0x48 bytes instead of 0x30.
                CurrentDateTime = new MemoryAddressAttribute();
                CurrentDateTime.BytesToSkip = 0x00;
                CurrentDateTime.CountLength = 4;

                ActiveObject = new MemoryAddressAttribute();
                ActiveObject.BytesToSkip = 0x48;
                ActiveObject.CountLength = 4;

                // RetireDates, TransfersInfo, TransfersDate and LanguagesSpoken use the FM2012
                // count with no bytes skipped before it.
                RetireDates = new MemoryAddressAttribute();
                RetireDates.Type = MemoryAddressAttribute.CountType.FM2012;
                RetireDates.BytesToSkip = 0x00;
                RetireDates.CountLength = 4;

                TransfersInfo = new MemoryAddressAttribute();
                TransfersInfo.Type = MemoryAddressAttribute.CountType.FM2012;
                TransfersInfo.BytesToSkip = 0x00;
                TransfersInfo.CountLength = 4;

                TransfersDate = new MemoryAddressAttribute();
                TransfersDate.Type = MemoryAddressAttribute.CountType.FM2012;
                TransfersDate.BytesToSkip = 0x00;
                TransfersDate.CountLength = 4;

                Language = new MemoryAddressAttribute();
                Language.Type = MemoryAddressAttribute.CountType.FM2012;
                Language.BytesToSkip = 0x30;
                Language.CountLength = 4;
                Language.BaseObjectOffset = 0x0;

                LanguagesSpoken = new MemoryAddressAttribute();
                LanguagesSpoken.Type = MemoryAddressAttribute.CountType.FM2012;
                LanguagesSpoken.BytesToSkip = 0x00;
                LanguagesSpoken.CountLength = 4;

                // ClubsDebt is the only entry with an 8-byte count, read after 4 skipped bytes.
                // LenghtAtSecondStep marks its length to be taken at the reader's second step.
                ClubsDebt = new MemoryAddressAttribute();
                ClubsDebt.BytesToSkip = 0x04;
                ClubsDebt.CountLength = 8;
                ClubsDebt.LenghtAtSecondStep = true;

                Training = new MemoryAddressAttribute();
                Training.BytesToSkip = 0x00;
                Training.CountLength = 4;

                //Objects pointer
                Agreement.Address = 0x02E51DA8;
                // Base addresses of the object lists. They belong to this build alone, so another
                // build needs every one of them found again.
                Competitions.Address = 0x02E51D44;
                Club.Address = 0x02E51D40;
                Persons.Address = 0x02E51D68;
                Team.Address = 0x02E51D98;
                Weather.Address = 0x02E51D9C;
                City.Address = 0x02E51D3C;
                Country.Address = 0x02E51D60;
                Continent.Address = 0x02E51D48;
                Injury.Address = 0x02E51D50;
                LocalRegion.Address = 0x02E51D5C;
                MediaSource.Address = 0x02E51D7C;
                Stadium.Address = 0x02E51D8C;
                CurrentDateTime.Address = 0x02E51F50;
                ActiveObject.Address = 0x02BD5A58;
                // SaveGameOffset is a plain value rather than a MemoryAddressAttribute, so no
                // count layout applies to it.
                SaveGameOffset = 0x02BCEB60;
                RetireDates.Address = 0x02BD88FC;
                TransfersInfo.Address = 0x02BD9310;
                TransfersDate.Address = 0x02BD9350;
                Language.Address = 0x02E51D58;
                LanguagesSpoken.Address = 0x02E51F84;
                ClubsDebt.Address = -1;
                Awards.Address = 0x02E51D38;
                MediaSource.Address = 0x02E51D54;
            }
        }
    }
}
