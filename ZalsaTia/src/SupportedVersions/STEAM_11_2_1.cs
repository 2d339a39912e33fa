/*
 * Describes one Windows build to the rest of the program. The outer class gives a label, a fixed
 * digest string and a test of whether the running game matches. The nested class supplies the
 * memory addresses and offset layouts used to read that build. The constructor creates the address
 * set once and stores it in MemoryAddresses. SupportsProcess reads the in-game date through that
 * set, so the set must exist before the check, which construction ensures.
 */
using System;
using ZalsaTia.Attributes;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;
using ZalsaTia.ProcessFunctions;
namespace ZalsaTia.SupportedVersions
{

    /// <summary>
    /// GenericVersion returns false, and under process access SupportsProcess demands one exact
    /// version string, so this class is tied to a single build.
    /// </summary>
    internal class STEAM_11_2_1 : FMSupportedVersion
    {
        /// <summary>
        /// Creating the address set here keeps MemoryAddresses non-null before SupportsProcess
        /// performs its date read.
        /// </summary>
        public STEAM_11_2_1()
        {
            //addresses
            MemoryAddresses = new VersionMemoryAddresses();
        }

        #region VersionMemoryAddresses class
        /// <summary>
        /// All build-specific numbers are assigned in this constructor, so a fresh instance needs
        /// no further set-up before use.
        /// </summary>
        public class VersionMemoryAddresses : FMObjectsMemoryAddresses
        {
            public VersionMemoryAddresses()
            {
                // These are decimal integers copied as given, separate from the hexadecimal
                // descriptor addresses assigned near the end.
                PlayerValue = 32687884;
                StaffValue = 32684212;
                PlayerStaffValue = 33035684;
                GamerValue = 32734612;
                AgentValue = 33025476;

                // League and clause values are written before LeagueOffsets.setFM_11_0_0 and
                // PlayerClauseOffsets.setFM_11_0_0 run below. If those calls touch the same
                // members, the later write wins, so this order matters.
                LeagueOffsets.GROUP_COMPETITION_VALUE = 31786668;
                LeagueOffsets.NORMAL_COMPETITION_VALUE = 31744164;
                RightFinancesValue = 32680252;
                PlayerClauseOffsets.flagAppearenceMoney = 32967228;
                PlayerClauseOffsets.flagPlayerBuyBack = 32967156;

                PlayerClauseOffsets.flagSellOnClause = 31141940;
                //setup all the FMS 10.2.0 offset
                KnowledgeOffsets.setFM_10_2_0();
                KitAndColoursOffsets.setFM_10_2_0();
                SponsorOffsets.setFM_10_2_0();

                //setup all the FMS 11.2.0 offsets
                GamerOffsets.setFM_11_2_0();
                // Gamer and Team take the 11.2.0 layouts, and every other offset class gets an
                // older set. Each class receives exactly one set-up call.
                TeamOffsets.setFM_11_2_0();
                //setup all the FMS 11.1.0 offsets
                ClubOffsets.setFM_11_1_0();
                CountryOffsets.setFM_11_1_0();
                PlayerOffsets.setFM_11_1_0();
                InjuryOffsets.setFM_11_1_0();

                //setup all the FMS 11.0.0 offsets
                ContractOffsets.setFM_11_0_0();
                StaffOffsets.setFM_11_0_0();
                FinancialOffsets.setFM_11_0_0();
                PlayerClauseOffsets.setFM_11_0_0();
                LeagueOffsets.setFM_11_0_0();
                StadiumOffsets.setFM_11_0_0();
                TransferOffsets.setFM_11_0_0();
                PlayerStaffOffsets.setFM_11_0_0();
                AgentOffsets.setFM_11_0_0();
                TacticFamiliarityOffsets.setFM_11_0_0();

                // The common descriptor shape is BytesToSkip 0x28, CountLength 0x4 and
                // BaseObjectOffset 0x0. Awards, Agreement, Competitions, Club, Persons, Team,
                // Injury, MediaSource, LocalRegion, Weather, City, Country, Continent, Stadium and
                // Language use it.
                Awards = new MemoryAddressAttribute();
                Awards.BytesToSkip = 0x28;
                Awards.CountLength = 0x4;
                Awards.BaseObjectOffset = 0x0;

                Agreement = new MemoryAddressAttribute();
                Agreement.BytesToSkip = 0x28;
                Agreement.CountLength = 0x4;
                Agreement.BaseObjectOffset = 0x0;

                Competitions = new MemoryAddressAttribute();
                Competitions.BytesToSkip = 0x28;
                Competitions.CountLength = 0x4;
                Competitions.BaseObjectOffset = 0x0;


                Club = new MemoryAddressAttribute();
                Club.BytesToSkip = 0x28;
                Club.CountLength = 0x4;
                Club.BaseObjectOffset = 0x0;


                Persons = new MemoryAddressAttribute();
                Persons.BytesToSkip = 0x28;
                Persons.CountLength = 0x4;
                Persons.BaseObjectOffset = 0x0;


                Team = new MemoryAddressAttribute();
                Team.BytesToSkip = 0x28;
                Team.CountLength = 0x4;
                Team.BaseObjectOffset = 0x0;


                Injury = new MemoryAddressAttribute();
                Injury.BytesToSkip = 0x28;
                Injury.CountLength = 0x4;
                Injury.BaseObjectOffset = 0x0;


                MediaSource = new MemoryAddressAttribute();
                MediaSource.BytesToSkip = 0x28;
                MediaSource.CountLength = 0x4;
                MediaSource.BaseObjectOffset = 0x0;


                LocalRegion = new MemoryAddressAttribute();
                LocalRegion.BytesToSkip = 0x28;
                LocalRegion.CountLength = 0x4;
                LocalRegion.BaseObjectOffset = 0x0;


                Weather = new MemoryAddressAttribute();
                Weather.BytesToSkip = 0x28;
                Weather.CountLength = 0x4;
                Weather.BaseObjectOffset = 0x0;


                // Player uses BytesToSkip 0x0 and leaves BaseObjectOffset at the
                // MemoryAddressAttribute default. CurrentDateTime, RetireDates, TransfersInfo,
                // TransfersDate, LanguagesSpoken and Training do the same.
                Player = new MemoryAddressAttribute();
                Player.BytesToSkip = 0x0;
                Player.CountLength = 0x4;


                City = new MemoryAddressAttribute();
                City.BytesToSkip = 0x28;
                City.CountLength = 0x4;
                City.BaseObjectOffset = 0x0;


                Country = new MemoryAddressAttribute();
                Country.BytesToSkip = 0x28;
                Country.CountLength = 0x4;
                Country.BaseObjectOffset = 0x0;


                Continent = new MemoryAddressAttribute();
                Continent.BytesToSkip = 0x28;
                Continent.CountLength = 0x4;
                Continent.BaseObjectOffset = 0x0;


                Stadium = new MemoryAddressAttribute();
                Stadium.BytesToSkip = 0x28;
                Stadium.CountLength = 0x4;
                Stadium.BaseObjectOffset = 0x0;


                // SupportsProcess reads the in-game date through this descriptor. A wrong Address
                // here makes the year test fail, and the build is rejected.
                CurrentDateTime = new MemoryAddressAttribute();
                CurrentDateTime.BytesToSkip = 0x0;
                CurrentDateTime.CountLength = 0x4;


                // ActiveObject gets its 0x48 skip when it is created, so no later line has to
                // override it.
                ActiveObject = new MemoryAddressAttribute();
                ActiveObject.BytesToSkip = 0x48;
                ActiveObject.CountLength = 0x4;

                RetireDates = new MemoryAddressAttribute();
                RetireDates.BytesToSkip = 0x0;
                RetireDates.CountLength = 0x4;

                TransfersInfo = new MemoryAddressAttribute();
                TransfersInfo.BytesToSkip = 0x0;
                TransfersInfo.CountLength = 0x4;

                TransfersDate = new MemoryAddressAttribute();
                TransfersDate.BytesToSkip = 0x0;
                TransfersDate.CountLength = 0x4;

                Language = new MemoryAddressAttribute();
                Language.BytesToSkip = 0x28;
                Language.CountLength = 0x4;
                Language.BaseObjectOffset = 0x0;

                LanguagesSpoken = new MemoryAddressAttribute();
                LanguagesSpoken.BytesToSkip = 0x0;
                LanguagesSpoken.CountLength = 0x4;
                // ClubsDebt alone skips 0x4 bytes, uses an 8-byte CountLength and sets
                // LenghtAtSecondStep to true.
                ClubsDebt = new MemoryAddressAttribute();
                ClubsDebt.BytesToSkip = 0x4;
                ClubsDebt.CountLength = 0x8;
                ClubsDebt.LenghtAtSecondStep = true;
                Training = new MemoryAddressAttribute();
                Training.BytesToSkip = 0x0;
                Training.CountLength = 0x4;

                // Every descriptor already exists at this point. Setting Address before its new
                // expression would fail on an unset field or be discarded when the object is
                // replaced.
                Agreement.Address = 0x2587990;
                Competitions.Address = 0x258792C;
                Club.Address = 0x2587928;
                Persons.Address = 0x2587950;
                Team.Address = 0x2587980;
                Weather.Address = 0x2587984;
                City.Address = 0x2587924;
                Country.Address = 0x2587948;
                Continent.Address = 0x2587930;
                Injury.Address = 0x2587938;
                LocalRegion.Address = 0x2587944;
                MediaSource.Address = 0x2587964;
                Stadium.Address = 0x2587974;
                CurrentDateTime.Address = 0x2587AD8;
                ActiveObject.Address = 0x231507C;
                ClubsDebt.Address = 0x23151C0;


                // SaveGameOffset is a single number, not a descriptor, so its place among these
                // lines does not matter.
                SaveGameOffset = 0x23071E8;
                RetireDates.Address = 0x2317E30;
                TransfersInfo.Address = 0x2318500;
                TransfersDate.Address = 0x2318534;
                Language.Address = 0x2587940;
                LanguagesSpoken.Address = 0x2587AF0;
            }
        }
        #endregion
        public OSType OperatingSystem
        {
            get
            {
                // Fixed platform value, independent of the attached process.
                return OSType.Windows;
            }
        }

        public String Description
        {
            get
            {
                // This label is constant and used only as text. The version check in
                // SupportsProcess compares a different string.
                return "11.2.1 164501 STEAM/DIGITAL";
            }
        }

        public String MD5
        {
            get
            {
                // A fixed 32-character hexadecimal string. This class never computes or compares
                // it.
                return "c1c6368ae11af808eca7b73bd8a110ef";
            }
        }

        /// <summary>
        /// Tests whether the attached game fits this build: first a version string, checked only
        /// for process access, then a date range checked for every access method.
        /// </summary>
        public bool SupportsProcess(GameProcess process, AccessMethod method)
        {
            // Equals with InvariantCulture is case-sensitive and exact, so only that one
            // description passes. Other access methods skip this test.
            if (method == AccessMethod.Process && !process.VersionDescription.Equals("11.2.1f164501", StringComparison.InvariantCulture))
            {
                return false;
            }
            // Reading the date through this build's own address tests the address layout as well
            // as the game state.
            DateTime currentDate = ProcessManager.ReadDateTime(this.MemoryAddresses.CurrentDateTime.Address);
            // Valid years are 2009 to 2199. For example, 2008 and 2200 return false, while 2009
            // and 2199 return true.
            if (currentDate.Year <= 2008 || currentDate.Year >= 2200)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Exposed as the base type so callers need not know the nested class. Only the constructor
        /// assigns it.
        /// </summary>
        public FMObjectsMemoryAddresses MemoryAddresses
        {
            get;
            private set;
        }

        // SupportsProcess already checks the in-game date for this build.
        public bool HasValidGameDate() { return true; }
        /// <summary>
        /// False marks this class as matching one build only, not a family of builds.
        /// </summary>
        public bool GenericVersion { get { return false; } }

    }

}
