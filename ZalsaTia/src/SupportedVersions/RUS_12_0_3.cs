/*
 * Describes one regional game release to the editor. It reports the release's identity, decides
 * whether an attached process can be handled with a given access method, and supplies the memory
 * layout used to read the process. The constructor builds a VersionMemoryAddresses, whose own
 * constructor fills in single record values, per-type field offsets and one MemoryAddressAttribute
 * per object table, so every address is fixed once an instance exists. HasValidGameDate relies on
 * that order, because it reads the game date at the CurrentDateTime address set there.
 */
using System;
using ZalsaTia.ProcessFunctions;
using ZalsaTia.Attributes;
using ZalsaTia.DataManagment;

namespace ZalsaTia.SupportedVersions
{
    class RUS_12_0_3 : FMSupportedVersion
    {
        public RUS_12_0_3()
        {
            // This is the only place the private setter is used, so every member that reads
            // addresses works as soon as the object exists; building the addresses also rewrites
            // the static offset tables shared by the process.
            this.MemoryAddresses = new VersionMemoryAddresses();
        }

        #region FMSupportedVersion Members

        public OSType OperatingSystem
        {
            //Required because the current application only supports Windows
            get { return OSType.Windows; }
        }

        public string Description
        {
            get { return "12.0.3 231880 RUSSIAN VERSION"; }
        }

        public string MD5
        {
            get { return "-"; }
        }

        public bool SupportsProcess(GameProcess process, AccessMethod method)
        {
            // Only kernel access checks the build string, and the match must be exact and
            // case-sensitive; any other access method is accepted for any process.
            if (method == AccessMethod.Process && !process.VersionDescription.Equals("12.0.3f231880", StringComparison.InvariantCulture))
            {
                return false;
            }

            return true;
        }

        public bool HasValidGameDate()
        {
            DateTime dt = ProcessManager.ReadDateTime(this.MemoryAddresses.CurrentDateTime.Address);

            // Both bounds are excluded, so a year of 2012 passes while 2008 or 2200 returns false.
            if (dt.Year <= 2008 || dt.Year >= 2200)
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
        /// Only the constructor assigns this, so it is never null once construction finishes.
        /// </summary>
        public FMObjectsMemoryAddresses MemoryAddresses
        {
            get;
            private set;
        }

        #endregion

        /// <summary>
        /// Per-release memory layout. Its constructor runs in full before any address is used, and
        /// where a member is set twice, the order of the statements decides which value is kept.
        /// </summary>
        public class VersionMemoryAddresses : FMObjectsMemoryAddresses
        {
            public VersionMemoryAddresses()
            {
                // Plain integer members of FMObjectsMemoryAddresses, set directly rather than
                // through a MemoryAddressAttribute.
                PlayerValue = 41471340;
                StaffValue = 41343476;
                PlayerStaffValue = 41717804;
                AgentValue = 41695076;
                GamerValue = 41306820;

                // Offsets resolves to the ZalsaTia.Offsets namespace, so these assignments
                // and the set calls below change static state shared by the whole process; the
                // last release layout to be built decides the values.
                Offsets.LeagueOffsets.GROUP_COMPETITION_VALUE = 42168196;
                Offsets.LeagueOffsets.NORMAL_COMPETITION_VALUE = 42166564;

                RightFinancesValue = 41331844;

                // Clause flag values, written before PlayerClauseOffsets.setFM_12_0_1 runs further
                // down.
                Offsets.PlayerClauseOffsets.flagSellOnClause = 40338452;
                Offsets.PlayerClauseOffsets.flagAppearenceMoney = 41467836;
                Offsets.PlayerClauseOffsets.flagPlayerBuyBack = 41467764;

                // These four groups take the setters named for earlier releases, while every group
                // below takes its setFM_12_0_1 form.
                Offsets.KnowledgeOffsets.setFM_10_2_0();
                Offsets.SponsorOffsets.setFM_10_2_0();
                Offsets.TransferOffsets.setFM_11_0_0();
                Offsets.TacticFamiliarityOffsets.setFM_11_0_0();

                Offsets.ClubOffsets.setFM_12_0_1();
                Offsets.CountryOffsets.setFM_12_0_1();
                Offsets.ContinentOffsets.setFM_12_0_1();
                Offsets.AgreementOffsets.setFM_12_0_1();
                Offsets.PersonOffsets.setFM_12_0_1();
                Offsets.PlayerOffsets.setFM_12_0_1();
                Offsets.PositionOffsets.setFM_12_0_1();
                Offsets.SkillOffsets.setFM_12_0_1();
                Offsets.ContractOffsets.setFM_12_0_1();
                Offsets.TeamOffsets.setFM_12_0_1();
                Offsets.LeagueOffsets.setFM_12_0_1();
                Offsets.StadiumOffsets.setFM_12_0_1();
                Offsets.StaffOffsets.setFM_12_0_1();
                Offsets.StaffSkillOffsets.setFM_12_0_1();
                Offsets.CityOffsets.setFM12_0_1();
                Offsets.KitAndColoursOffsets.setFM_12_0_1();
                Offsets.GamerOffsets.setFM_12_0_1();
                Offsets.FinancialOffsets.setFM_12_0_1();
                Offsets.PlayerClauseOffsets.setFM_12_0_1();
                Offsets.PlayerStaffOffsets.setFM_12_0_1();
                Offsets.InjuryOffsets.setFM_12_0_1();
                Offsets.WeatherOffsets.setFM_12_0_1();
                Offsets.AgentOffsets.setFM_12_0_1();

                #region FM12_0_1

                //objects
                Awards = new MemoryAddressAttribute();
                // Each object table gets the same description: FM2012 counting, 48 bytes skipped,
                // a 4-byte count and base object offset 0. Only the Address, set further down,
                // differs between them.
                Awards.Type = MemoryAddressAttribute.CountType.FM2012;
                Awards.BytesToSkip = 48;
                Awards.CountLength = 4;
                Awards.BaseObjectOffset = 0;

                Agreement = new MemoryAddressAttribute();
                Agreement.Type = MemoryAddressAttribute.CountType.FM2012;
                Agreement.BytesToSkip = 48;
                Agreement.CountLength = 4;
                Agreement.BaseObjectOffset = 0;

                Competitions = new MemoryAddressAttribute();
                Competitions.Type = MemoryAddressAttribute.CountType.FM2012;
                Competitions.BytesToSkip = 48;
                Competitions.CountLength = 4;
                Competitions.BaseObjectOffset = 0;

                Club = new MemoryAddressAttribute();
                Club.Type = MemoryAddressAttribute.CountType.FM2012;
                Club.BytesToSkip = 48;
                Club.CountLength = 4;
                Club.BaseObjectOffset = 0;

                Persons = new MemoryAddressAttribute();
                Persons.Type = MemoryAddressAttribute.CountType.FM2012;
                Persons.BytesToSkip = 48;
                Persons.CountLength = 4;
                Persons.BaseObjectOffset = 0;

                Team = new MemoryAddressAttribute();
                Team.Type = MemoryAddressAttribute.CountType.FM2012;
                Team.BytesToSkip = 48;
                Team.CountLength = 4;
                Team.BaseObjectOffset = 0;

                Injury = new MemoryAddressAttribute();
                Injury.Type = MemoryAddressAttribute.CountType.FM2012;
                Injury.BytesToSkip = 48;
                Injury.CountLength = 4;
                Injury.BaseObjectOffset = 0;

                MediaSource = new MemoryAddressAttribute();
                MediaSource.Type = MemoryAddressAttribute.CountType.FM2012;
                MediaSource.BytesToSkip = 48;
                MediaSource.CountLength = 4;
                MediaSource.BaseObjectOffset = 0;

                LocalRegion = new MemoryAddressAttribute();
                LocalRegion.Type = MemoryAddressAttribute.CountType.FM2012;
                LocalRegion.BytesToSkip = 48;
                LocalRegion.CountLength = 4;
                LocalRegion.BaseObjectOffset = 0;

                Weather = new MemoryAddressAttribute();
                Weather.Type = MemoryAddressAttribute.CountType.FM2012;
                Weather.BytesToSkip = 48;
                Weather.CountLength = 4;
                Weather.BaseObjectOffset = 0;

                // Player skips no bytes and sets no BaseObjectOffset, unlike the 48-byte tables,
                // and no Address is assigned to it here.
                Player = new MemoryAddressAttribute();
                Player.Type = MemoryAddressAttribute.CountType.FM2012;
                Player.BytesToSkip = 0;
                Player.CountLength = 4;

                City = new MemoryAddressAttribute();
                City.Type = MemoryAddressAttribute.CountType.FM2012;
                City.BytesToSkip = 48;
                City.CountLength = 4;
                City.BaseObjectOffset = 0;

                Country = new MemoryAddressAttribute();
                Country.Type = MemoryAddressAttribute.CountType.FM2012;
                Country.BytesToSkip = 48;
                Country.CountLength = 4;
                Country.BaseObjectOffset = 0;

                Continent = new MemoryAddressAttribute();
                Continent.Type = MemoryAddressAttribute.CountType.FM2012;
                Continent.BytesToSkip = 48;
                Continent.CountLength = 4;
                Continent.BaseObjectOffset = 0;

                Stadium = new MemoryAddressAttribute();
                Stadium.Type = MemoryAddressAttribute.CountType.FM2012;
                Stadium.BytesToSkip = 48;
                Stadium.CountLength = 4;
                Stadium.BaseObjectOffset = 0;

                // CurrentDateTime sets no Type; HasValidGameDate reads the game date through its
                // Address.
                CurrentDateTime = new MemoryAddressAttribute();
                CurrentDateTime.BytesToSkip = 0;
                CurrentDateTime.CountLength = 4;

                // ActiveObject skips 72 bytes, the largest skip in this layout, and also sets no
                // Type.
                ActiveObject = new MemoryAddressAttribute();
                ActiveObject.BytesToSkip = 72;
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
                Language.BytesToSkip = 48;
                Language.CountLength = 4;
                Language.BaseObjectOffset = 0;

                LanguagesSpoken = new MemoryAddressAttribute();
                LanguagesSpoken.Type = MemoryAddressAttribute.CountType.FM2012;
                LanguagesSpoken.BytesToSkip = 0;
                LanguagesSpoken.CountLength = 4;

                // ClubsDebt is the only entry with an 8-byte count and the only one with
                // LenghtAtSecondStep set.
                ClubsDebt = new MemoryAddressAttribute();
                ClubsDebt.BytesToSkip = 4;
                ClubsDebt.CountLength = 8;
                ClubsDebt.LenghtAtSecondStep = true;

                // Training gets only a skip and a count length, and the block below assigns it no
                // Address.
                Training = new MemoryAddressAttribute();
                Training.BytesToSkip = 0;
                Training.CountLength = 4;

                #endregion

                //address
                Agreement.Address = 48569760;
                // Absolute locations in the game process. Some are reassigned a few lines further
                // down, and the last assignment is the one in effect.
                Competitions.Address = 48569660;
                Club.Address = 48569656;
                Persons.Address = 48569696;
                Team.Address = 48569744;
                Weather.Address = 48569748;
                City.Address = 48569652;
                Country.Address = 48569688;
                Continent.Address = 48569664;
                Injury.Address = 48569672;
                LocalRegion.Address = 48569684;
                MediaSource.Address = 48569716;
                Stadium.Address = 48569732;
                CurrentDateTime.Address = 48570184;
                ActiveObject.Address = 45963864;
                ClubsDebt.Address = 36868872;
                SaveGameOffset = 45935456;
                RetireDates.Address = 36880248;
                TransfersInfo.Address = 36881992;
                TransfersDate.Address = 36882044;
                Language.Address = 48569680;
                LanguagesSpoken.Address = 48570236;


                // These lines run after the block above, so for ClubsDebt, RetireDates,
                // TransfersInfo and TransfersDate the values set here are the ones kept.
                ClubsDebt.Address = -1;
                RetireDates.Address = 45975804;
                TransfersInfo.Address = 45978384;
                TransfersDate.Address = 45978448;

                // Awards and MediaSource end with an Address of -1, which replaces MediaSource's
                // earlier address.
                Awards.Address = -1;
                
                MediaSource.Address = -1;
            }
        }

    }
}
