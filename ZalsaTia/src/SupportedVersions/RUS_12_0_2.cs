/*
 * Describes one Russian Windows release of the game: how to tell whether an attached process is
 * that release, and where that release keeps its data. The constructor builds a
 * VersionMemoryAddresses. That object's constructor picks a field layout for each record kind
 * through the offset classes' set methods, creates one MemoryAddressAttribute per data table and
 * then fills in each table's address. HasValidGameDate reads the current game date through
 * ProcessManager at the CurrentDateTime address chosen there, so it depends on that object having
 * been built first. SupportsProcess checks the process's version string only when keystroke access
 * is used.
 */
using ZalsaTia.DataManagment;
using System;
using ZalsaTia.Attributes;
using ZalsaTia.ProcessFunctions;
using System.ComponentModel;
using System.Drawing.Design;
using ZalsaTia.Offsets;

namespace ZalsaTia.SupportedVersions
{
    /// <summary>
    /// Implements FMSupportedVersion with fixed answers; the only state is MemoryAddresses, which
    /// is built once in the constructor.
    /// </summary>
    class RUS_12_0_2 : FMSupportedVersion
    {
        public RUS_12_0_2()
        {
            // MemoryAddresses has to be assigned here because its setter is private, so nothing
            // outside the class can supply it later, and HasValidGameDate dereferences it.
            MemoryAddresses = new VersionMemoryAddresses();
        }
        #region FMSupportedVersion Members

        public OSType OperatingSystem
        {
            get { return OSType.Windows; }
        }

        

        public string Description
        {
            get { return "12.0.2 230282 RUSSIAN VERSION"; }
        }

        public string MD5
        {
            get { return "-"; }
        }

        /// <summary>
        /// Returns true for every access method except KEYSTROKE. For that method the process must
        /// report exactly "12.0.2f230282". Equals with InvariantCulture is case-sensitive, so
        /// "12.0.2F230282" is rejected, and VersionDescription must not be null because Equals is
        /// called on it.
        /// </summary>
        public bool SupportsProcess(ProcessFunctions.GameProcess process, ProcessFunctions.AccessMethod method)
        {
            if (method == AccessMethod.Process)
            {
                if (!process.VersionDescription.Equals("12.0.2f230282",StringComparison.InvariantCulture))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Accepts the date only when its year is 2009 to 2199 inclusive. For example, a read
        /// giving 2008-07-01 returns false, 2012-08-01 returns true and 2200-01-01 returns false
        /// again. Nothing here catches a failure inside ProcessManager.ReadDateTime.
        /// </summary>
        public bool HasValidGameDate()
        {
            DateTime currentGameDate = ProcessManager.ReadDateTime(MemoryAddresses.CurrentDateTime.Address);
            if (currentGameDate.Year <= 2008
                || currentGameDate.Year >= 2200)
                return false;
            return true;
        }


        public bool GenericVersion
        {
            get { return false; }
        }

        /// <summary>
        /// Only the constructor assigns this, so each instance keeps the single
        /// VersionMemoryAddresses created for it.
        /// </summary>
        public FMObjectsMemoryAddresses MemoryAddresses
        {
            get;
            private set;
        }

        #endregion

        #region Member version variables

        /// <summary>
        /// Holds every address and layout choice for this release. All of it is assigned in the
        /// constructor, so an instance is fully configured once construction returns.
        /// </summary>
        public class VersionMemoryAddresses :FMObjectsMemoryAddresses
        {

            public VersionMemoryAddresses()
            {

                // Fixed decimal values for this release's player, staff, player-staff, gamer and
                // agent records; this code does not derive them from anything.
                PlayerValue = 41470740;
                StaffValue = 41342876;
                PlayerStaffValue = 41717188;
                GamerValue = 41306220;
                AgentValue = 41694468;

                // Competition, finance and clause values for this release are assigned before the
                // layout calls below.
                LeagueOffsets.GROUP_COMPETITION_VALUE = 31851812;
                LeagueOffsets.NORMAL_COMPETITION_VALUE = 31809300;
                RightFinancesValue = 41331244;
                PlayerClauseOffsets.flagAppearenceMoney = 41467236;
                PlayerClauseOffsets.flagPlayerBuyBack = 41467164;
                PlayerClauseOffsets.flagSellOnClause = 40336812;

                // Field layouts come from three generations: knowledge and sponsor records use the
                // 10.2.0 layout, transfers and tactic familiarity use 11.0.0, and every other
                // record kind uses 12.0.1. The city call is named setFM12_0_1, with no underscore
                // after FM.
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


                //##### version specific offsets

                //********* Table base addresses/pointers

                Awards = new MemoryAddressAttribute();
                // Most tables share the same settings: the FM2012 count type, 48 bytes skipped, a
                // 4-byte count and a base object offset of zero. Each attribute is created without
                // an address, and the addresses are filled in further down. An Address assigned
                // before the matching new would be lost, because the new line replaces the object.
                Awards.Type = MemoryAddressAttribute.CountType.FM2012;
                Awards.BytesToSkip = 48;
                Awards.CountLength = 4;
                Awards.BaseObjectOffset = 0x0;

                Agreement = new MemoryAddressAttribute();
                Agreement.Type = MemoryAddressAttribute.CountType.FM2012;
                Agreement.BytesToSkip = 48;
                Agreement.CountLength = 4;
                Agreement.BaseObjectOffset = 0x0;

                Competitions = new MemoryAddressAttribute();
                Competitions.Type = MemoryAddressAttribute.CountType.FM2012;
                Competitions.BytesToSkip = 48;
                Competitions.CountLength = 4;
                Competitions.BaseObjectOffset = 0x0;

                Club = new MemoryAddressAttribute();
                Club.Type = MemoryAddressAttribute.CountType.FM2012;
                Club.BytesToSkip = 48;
                Club.CountLength = 4;
                Club.BaseObjectOffset = 0x0;

                Persons = new MemoryAddressAttribute();
                Persons.Type = MemoryAddressAttribute.CountType.FM2012;
                Persons.BytesToSkip = 48;
                Persons.CountLength = 4;
                Persons.BaseObjectOffset = 0x0;

                Team = new MemoryAddressAttribute();
                Team.Type = MemoryAddressAttribute.CountType.FM2012;
                Team.BytesToSkip = 48;
                Team.CountLength = 4;
                Team.BaseObjectOffset = 0x0;

              
                Injury = new MemoryAddressAttribute();
                Injury.Type = MemoryAddressAttribute.CountType.FM2012;
                Injury.BytesToSkip = 48;
                Injury.CountLength = 4;
                Injury.BaseObjectOffset = 0x0;

                MediaSource = new MemoryAddressAttribute();
                MediaSource.Type = MemoryAddressAttribute.CountType.FM2012;
                MediaSource.BytesToSkip = 48;
                MediaSource.CountLength = 4;
                MediaSource.BaseObjectOffset = 0x0;

                LocalRegion = new MemoryAddressAttribute();
                LocalRegion.Type = MemoryAddressAttribute.CountType.FM2012;
                LocalRegion.BytesToSkip = 48;
                LocalRegion.CountLength = 4;
                LocalRegion.BaseObjectOffset = 0x0;

                Weather = new MemoryAddressAttribute();
                Weather.Type = MemoryAddressAttribute.CountType.FM2012;
                Weather.BytesToSkip = 48;
                Weather.CountLength = 4;
                Weather.BaseObjectOffset = 0x0;


                Player = new MemoryAddressAttribute();
                Player.Type = MemoryAddressAttribute.CountType.FM2012;
                // Player differs from the 48-byte tables: it skips 0 bytes and leaves
                // BaseObjectOffset unset.
                Player.BytesToSkip = 0;
                Player.CountLength = 4;

                City = new MemoryAddressAttribute();
                City.Type = MemoryAddressAttribute.CountType.FM2012;
                City.BytesToSkip = 48;
                City.CountLength = 4;
                City.BaseObjectOffset = 0x0;

                Country = new MemoryAddressAttribute();
                Country.Type = MemoryAddressAttribute.CountType.FM2012;
                Country.BytesToSkip = 48;
                Country.CountLength = 4;
                Country.BaseObjectOffset = 0x0;

                Continent = new MemoryAddressAttribute();
                Continent.Type = MemoryAddressAttribute.CountType.FM2012;
                Continent.BytesToSkip = 48;
                Continent.CountLength = 4;
                Continent.BaseObjectOffset = 0x0;

                Stadium = new MemoryAddressAttribute();
                Stadium.Type = MemoryAddressAttribute.CountType.FM2012;
                Stadium.BytesToSkip = 48;
                Stadium.CountLength = 4;
                Stadium.BaseObjectOffset = 0x0;

                CurrentDateTime = new MemoryAddressAttribute();
                // CurrentDateTime and ActiveObject get no Type, and ActiveObject skips 72 bytes
                // instead of 48.
                CurrentDateTime.BytesToSkip = 0;
                CurrentDateTime.CountLength = 4;

                ActiveObject = new MemoryAddressAttribute();
                ActiveObject.BytesToSkip = 72;
                ActiveObject.CountLength = 4;

                RetireDates = new MemoryAddressAttribute();
                RetireDates.Type = MemoryAddressAttribute.CountType.FM2012;
                RetireDates.BytesToSkip = 0;
                RetireDates.CountLength = 4;

                TransfersInfo= new MemoryAddressAttribute();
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
                Language.BaseObjectOffset = 0x0;

                LanguagesSpoken = new MemoryAddressAttribute();
                LanguagesSpoken.Type = MemoryAddressAttribute.CountType.FM2012;
                LanguagesSpoken.BytesToSkip = 0;
                LanguagesSpoken.CountLength = 4;

                ClubsDebt = new MemoryAddressAttribute();
                // ClubsDebt is the only entry with an 8-byte count, a 4-byte skip and
                // LenghtAtSecondStep set; the property is spelled that way in the class.
                ClubsDebt.BytesToSkip = 4;
                ClubsDebt.CountLength = 8;
                ClubsDebt.LenghtAtSecondStep = true;

                Training = new MemoryAddressAttribute();
                Training.BytesToSkip = 0;
                Training.CountLength = 4;


                //*********** Manager vars

                Agreement.Address = 0x2E51DA0;
                // Hexadecimal addresses in the game's memory that belong to this build alone, and
                // a different build needs its own set. Each assignment needs the attribute object
                // created above to exist already.
                Competitions.Address = 0x2E51D3C;
                Club.Address = 0x2E51D38;
                Persons.Address = 0x2E51D60;
                Team.Address = 0x2E51D90;
                Weather.Address = 0x2E51D94;
                                
                City.Address = 0x2E51D34;
                Country.Address = 0x2E51D58;
                Continent.Address = 0x2E51D40;
                Injury.Address = 0x2E51D48;
                LocalRegion.Address = 0x2E51D54;
                MediaSource.Address = 0x2E51D74;
                Stadium.Address = 0x2E51D84;
                CurrentDateTime.Address = 0x2E51F48;
                ActiveObject.Address = 0x2BD5A58;
                ClubsDebt.Address = 0x2329308;
                // SaveGameOffset is written in decimal, unlike the hexadecimal addresses around
                // it.
                SaveGameOffset = 45935456;
                RetireDates.Address = 0x232BF78;
                TransfersInfo.Address = 0x232C648;
                TransfersDate.Address = 0x232C67C;
                Language.Address = 0x2E51D50;
                LanguagesSpoken.Address = 0x2E51F7C;

                // These assignments run after the ones above, so ClubsDebt, RetireDates,
                // TransfersInfo and TransfersDate end up with these values rather than the earlier
                // ones. Awards and MediaSource receive an address only here.
                ClubsDebt.Address = -1;

                RetireDates.Address = 0x2BD88FC;
                TransfersInfo.Address = 0x2BD9310;
                TransfersDate.Address = 0x2BD9350;

                Awards.Address = -1;
                MediaSource.Address = -1;
            }
        }
        #endregion
    }
}
