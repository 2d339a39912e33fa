/*
 * Describes the Steam Windows release 12.1.1 of the game. It identifies that release and supplies
 * its memory map in the same way as the Russian definition. The constructor creates a
 * VersionMemoryAddresses, which sets record values, selects field layouts through the offset
 * classes, creates the table attributes and then assigns their addresses. HasValidGameDate reads
 * the game date through ProcessManager from the CurrentDateTime address set there. Compared with
 * RUS_12_0_2, this release also configures official, award and media source data and moves ten
 * record kinds to the 12.1.0 layouts.
 */
using ZalsaTia.ProcessFunctions;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;
using ZalsaTia.Attributes;
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace ZalsaTia.SupportedVersions
{
    /// <summary>
    /// Implements FMSupportedVersion; every member returns a constant except MemoryAddresses, which
    /// is fixed at construction.
    /// </summary>
    class RUS_12_1_1 : FMSupportedVersion
    {
        public RUS_12_1_1()
        {
            // The setter is private, so this is the only place MemoryAddresses gets its value, and
            // HasValidGameDate would fail without it.
            MemoryAddresses = new VersionMemoryAddresses();
        }
        #region FMSupportedVersion Members

        public OSType OperatingSystem
        {
            get { return OSType.Windows; }
        }

        

        public string Description
        {
            get { return "12.1.1 244112 STEAM"; }
        }

        public string MD5
        {
            get { return "-"; }
        }

        /// <summary>
        /// Any access method other than KEYSTROKE is accepted outright. Keystroke access
        /// additionally needs the process to report exactly "12.1.1f244112", compared
        /// case-sensitively under InvariantCulture, and VersionDescription must be non-null because
        /// Equals is called on it.
        /// </summary>
        public bool SupportsProcess(ProcessFunctions.GameProcess process, ProcessFunctions.AccessMethod method)
        {
            if (method == AccessMethod.Process)
            {
                if (!process.VersionDescription.Equals("12.1.1f244112",StringComparison.InvariantCulture))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Valid years run from 2009 through 2199. A date read as 2012-03-15 passes, while
        /// 2008-12-31 and 2200-01-01 both return false. Errors from ProcessManager.ReadDateTime
        /// propagate to the caller.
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
        /// Set once by the constructor to this release's VersionMemoryAddresses.
        /// </summary>
        public FMObjectsMemoryAddresses MemoryAddresses
        {
            get;
            private set;
        }

        #endregion

        #region Member version variables

        /// <summary>
        /// Collects every address and layout selection for this build, all assigned during
        /// construction.
        /// </summary>
        public class VersionMemoryAddresses : FMObjectsMemoryAddresses
        {            
            public VersionMemoryAddresses()
            {
                // Decimal values for this build's record kinds, including OfficialValue, which
                // RUS_12_0_2 does not set.
                PlayerValue = 41693964;
                StaffValue = 41566588;
                PlayerStaffValue = 41940524;
                AgentValue = 41917780;
                GamerValue = 41529748;
                OfficialValue = 41753332;

                // GROUP_COMPETITION_VALUE keeps the same number as the Russian release, while
                // NORMAL_COMPETITION_VALUE, the finance value and the clause flags differ.
                LeagueOffsets.GROUP_COMPETITION_VALUE = 31851812;
                LeagueOffsets.NORMAL_COMPETITION_VALUE = 42389916;
                RightFinancesValue = 41554932;
                PlayerClauseOffsets.flagSellOnClause = 40553380;
                PlayerClauseOffsets.flagAppearenceMoney = 41690428;
                PlayerClauseOffsets.flagPlayerBuyBack = 41690356;

                // Knowledge and sponsor records keep the 10.2.0 layout, and transfer and tactic
                // familiarity records keep the 11.0.0 layout.
                KnowledgeOffsets.setFM_10_2_0();
                SponsorOffsets.setFM_10_2_0();

                TransferOffsets.setFM_11_0_0();
                TacticFamiliarityOffsets.setFM_11_0_0();
               
                // These record kinds keep the 12.0.1 layout. Awards and media sources are
                // configured here as well, which RUS_12_0_2 does not do.
                ClubOffsets.setFM_12_0_1();
                ContinentOffsets.setFM_12_0_1();
                AgreementOffsets.setFM_12_0_1();
                PositionOffsets.setFM_12_0_1();
                SkillOffsets.setFM_12_0_1();
                ContractOffsets.setFM_12_0_1();
                TeamOffsets.setFM_12_0_1();
                StadiumOffsets.setFM_12_0_1();
                StaffSkillOffsets.setFM_12_0_1();
                CityOffsets.setFM12_0_1();
                KitAndColoursOffsets.setFM_12_0_1();
                PlayerClauseOffsets.setFM_12_0_1();
                InjuryOffsets.setFM_12_0_1();
                WeatherOffsets.setFM_12_0_1();
                AwardOffsets.setFM_12_0_1();
                MediaSourcesOffsets.setFM_12_0_1();
                
                // Person, player, finance, staff, agent, player-staff, gamer, official, country
                // and league records switch to the 12.1.0 layout.
                PersonOffsets.setFM_12_1_0();
                PlayerOffsets.setFM_12_1_0();
                FinancialOffsets.setFM_12_1_0();
                StaffOffsets.setFM_12_1_0();
                AgentOffsets.setFM_12_1_0();
                PlayerStaffOffsets.setFM_12_1_0();
                GamerOffsets.setFM_12_1_0();
                OfficialOffsets.setFM_12_1_0();
                CountryOffsets.setFM_12_1_0();
                LeagueOffsets.setFM_12_1_0();         

                //##### version specific offsets

                //********* Table base addresses/pointers

                Awards = new MemoryAddressAttribute();
                // Each table's attribute is created first and gets its address further down.
                // Placing an address assignment above its new line would lose the value when the
                // object is replaced. The shared settings are the FM2012 count type, a 48-byte
                // skip, a 4-byte count and a zero base offset.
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
                // Player skips 0 bytes and sets no BaseObjectOffset, unlike the 48-byte tables.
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
                // CurrentDateTime and ActiveObject leave Type unset; ActiveObject skips 72 bytes.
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
                // ClubsDebt alone uses an 8-byte count, a 4-byte skip and LenghtAtSecondStep, but
                // this file gives it no address.
                ClubsDebt.BytesToSkip = 4;
                ClubsDebt.CountLength = 8;
                ClubsDebt.LenghtAtSecondStep = true;

                Training = new MemoryAddressAttribute();
                Training.BytesToSkip = 0;
                Training.CountLength = 4;


                //*********** Manager vars

                Awards.Address = 0x2E8E310;
                // Hexadecimal addresses for this build, each assigned only once here, with Awards
                // and MediaSource among them.
                Agreement.Address = 0x2E8E380;
                Competitions.Address = 0x2E8E31C;
                Club.Address = 0x2E8E318;
                Persons.Address = 0x2E8E340;
                Team.Address = 0x2E8E370;
                Weather.Address = 0x2E8E374;
                City.Address = 0x2E8E314;
                Country.Address = 0x2E8E338;
                Continent.Address = 0x2E8E320;
                Injury.Address = 0x2E8E328;
                LocalRegion.Address = 0x2E8E334;
                MediaSource.Address = 0x2E8E32C;
                Stadium.Address = 0x2E8E364;
                CurrentDateTime.Address = 0x2E8E528;
                ActiveObject.Address = 0x2C11D30;
                // SaveGameOffset is given in decimal, while the surrounding addresses are
                // hexadecimal.
                SaveGameOffset = 46181808;
                RetireDates.Address = 0x2C14C14;
                TransfersInfo.Address = 0x2C155E8;
                TransfersDate.Address = 0x2C15628;
                Language.Address = 0x2E8E330;
                LanguagesSpoken.Address = 0x2E8E55C;
            }
        }
        #endregion
    }
}
