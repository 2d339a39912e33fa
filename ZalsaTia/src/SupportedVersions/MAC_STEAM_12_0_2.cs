/*
 * Identifies one Mac Steam build and supplies the fixed memory addresses and record layouts the
 * editor uses to read it. SupportsProcess checks the version string only for external access, and
 * any other access method is accepted. HasValidGameDate reads the date from the CurrentDateTime
 * address that the nested class's constructor fills in, so that constructor must run first. The
 * nested constructor does three things in order: it stores pointer values, loads offset sets from
 * earlier builds through the offset classes' setters, and builds one MemoryAddressAttribute per
 * object list before assigning their addresses.
 */
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;
using System;
using ZalsaTia.ProcessFunctions;
using ZalsaTia.Attributes;


namespace ZalsaTia.SupportedVersions
{
    class MAC_STEAM_12_0_2 : FMSupportedVersion
    {
        #region Constractor
        /// <summary>
        /// The address table is built once, here; MemoryAddresses has a private setter, so nothing
        /// outside this class can replace it afterwards.
        /// </summary>
        public MAC_STEAM_12_0_2() { this.MemoryAddresses = new VersionMemoryAddresses(); }

        #endregion

        #region IFMSupportedVersion Members

        public OSType OperatingSystem { get { return OSType.MacOSX; } }

        public string Description { get { return "12.0.2 230117 STEAM"; } }

        public string MD5 { get { return ""; } }

        public bool SupportsProcess(GameProcess process, AccessMethod method)
        {
            // The suffix test uses InvariantCulture, which is culture-insensitive but not ordinal.
            // A description ending in "12.0.2f230117" passes, and one ending in "12.0.1f230117"
            // makes the method return false.
            if (method == AccessMethod.Process && !process.VersionDescription.EndsWith("12.0.2f230117", StringComparison.InvariantCulture))
                return false;

            return true;
        }

        public bool HasValidGameDate()
        {
            // The date is read from the address assigned in the nested constructor, so a wrong
            // CurrentDateTime address usually gives a year outside the accepted range.
            DateTime date = ProcessManager.ReadDateTime(MemoryAddresses.CurrentDateTime.Address);
            //check the 70's problem
            if (date.Year <= 2008 || date.Year >= 2200)
                return false;
            return true;
        }

        public bool GenericVersion { get { return false; } }
        public FMObjectsMemoryAddresses MemoryAddresses { get; private set; }

        #endregion

        #region Nested Types
        /// <summary>
        /// Everything is set in the constructor, and later assignments replace earlier ones, so the
        /// order of statements decides the final values.
        /// </summary>
        public class VersionMemoryAddresses : FMObjectsMemoryAddresses
        {
            public VersionMemoryAddresses()
            {
                #region pointer values

                this.PlayerValue = 64718440;
                this.StaffValue = 64699928;
                this.PlayerStaffValue = 0;
                this.AgentValue = 0;
                this.GamerValue = 64766112;
                LeagueOffsets.GROUP_COMPETITION_VALUE = 31786668;
                LeagueOffsets.NORMAL_COMPETITION_VALUE = 31744164;
                this.RightFinancesValue = 64753352;

                PlayerClauseOffsets.flagAppearenceMoney = 32967228;
                PlayerClauseOffsets.flagPlayerBuyBack = 32967156;
                PlayerClauseOffsets.flagSellOnClause = 31141940;
                #endregion

                #region My Offsets

                // Setters run in order, so a later setter overrides any value an earlier one also
                // wrote. KitAndColoursOffsets and GamerOffsets are each set twice, and the 12.0.1
                // calls further down run last. The PlayerClause and League values assigned above
                // come before these setters, so a setter that writes the same fields would replace
                // them.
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
                #endregion

                #region object address info

                // Most object lists share one layout: FM2012 counting, 32 bytes skipped, a 4-byte
                // count and a base object offset of 0. Awards gets no Address anywhere in this
                // constructor.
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


                // Unlike the lists around it, Player skips no bytes, leaves BaseObjectOffset unset
                // and is given no Address in this constructor.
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


                // No counting Type is set here; HasValidGameDate uses only this attribute's
                // Address.
                CurrentDateTime = new MemoryAddressAttribute();
                CurrentDateTime.BytesToSkip = 0;
                CurrentDateTime.CountLength = 4;


                // ActiveObject skips 72 bytes before its 4-byte count and, like CurrentDateTime,
                // has no Type.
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
                Language.BytesToSkip = 32;
                Language.CountLength = 4;
                Language.BaseObjectOffset = 0;

                LanguagesSpoken = new MemoryAddressAttribute();
                LanguagesSpoken.Type = MemoryAddressAttribute.CountType.FM2012;
                LanguagesSpoken.BytesToSkip = 0;
                LanguagesSpoken.CountLength = 4;



                // ClubsDebt is the only attribute here with an 8-byte count, a 4-byte skip and
                // LenghtAtSecondStep set.
                ClubsDebt = new MemoryAddressAttribute();
                ClubsDebt.BytesToSkip = 4;
                ClubsDebt.CountLength = 8;
                ClubsDebt.LenghtAtSecondStep = true;

                // Training is created with a layout but never receives an Address in this
                // constructor.
                Training = new MemoryAddressAttribute();
                Training.BytesToSkip = 0;
                Training.CountLength = 4;


                ///////////////// Presistant Memory //////////////////
                Agreement.Address = 68204600;

                // Each Address is set on an attribute created above; creating any of them again
                // after this point would discard the address.
                Competitions.Address = 68204500;
                Club.Address = 68204496;
                Persons.Address = 68204536;



                Team.Address = 68204584;

                Weather.Address = 68204588;

                City.Address = 68204492;
                Country.Address = 68204528;
                Continent.Address = 68204504;
                Injury.Address = 68204512;
                LocalRegion.Address = 68204524;
                MediaSource.Address = 68204556;
                Stadium.Address = 68204572;
                // This is the address HasValidGameDate reads the in-game date from.
                CurrentDateTime.Address = 68204936;

                ActiveObject.Address = 36786332;
                ClubsDebt.Address = 36786656;

                // SaveGameOffset is assigned again at the end of the constructor, and that later
                // value is the one left in place.
                SaveGameOffset = 63648544;
                RetireDates.Address = 36798032;

                TransfersInfo.Address = 36799776;
                TransfersDate.Address = 36799828;
                //////////////// Dynamic Memory

                Language.Address = 68204520;
                LanguagesSpoken.Address = 68204960;
                // This replaces the SaveGameOffset set earlier, so it is the value the constructor
                // finishes with.
                SaveGameOffset = 66455952;
                #endregion
            }
        }
        #endregion
    }
}
