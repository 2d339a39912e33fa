/*
 * Describes one Windows build to the rest of the program. The outer class reports a label, a fixed
 * digest string and whether a running game matches. The nested class fills in the memory addresses
 * and offset layouts used to read that build. The constructor creates the address set once and
 * stores it in MemoryAddresses. SupportsProcess reads the in-game date through that set, so the
 * set must exist before the check runs, which the constructor ensures.
 */
using System;
using ZalsaTia.Attributes;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;
using ZalsaTia.ProcessFunctions;
namespace ZalsaTia.SupportedVersions
{

    /// <summary>
    /// GenericVersion is false, and for process access SupportsProcess needs an exact version
    /// string, so this class targets one build rather than a range.
    /// </summary>
    internal class STEAM_11_1_1 : FMSupportedVersion
    {
        /// <summary>
        /// The address set is created here, before anything can call SupportsProcess, so
        /// MemoryAddresses is never null when that check reads the date.
        /// </summary>
        public STEAM_11_1_1()
        {
            //addresses
            MemoryAddresses = new VersionMemoryAddresses();
        }

        #region VersionMemoryAddresses class
        /// <summary>
        /// Holds the numbers for this build. All of them are assigned in the constructor, so an
        /// instance is complete as soon as it exists.
        /// </summary>
        public class VersionMemoryAddresses : FMObjectsMemoryAddresses
        {
            public VersionMemoryAddresses()
            {
                // These values are written in decimal, unlike the hexadecimal table addresses
                // further down, and are copied as given rather than derived.
                PlayerValue = 32547916;
                StaffValue = 32544244;
                PlayerStaffValue = 32892484;
                GamerValue = 32581652;
                AgentValue = 32883596;

                // League and clause values are written before the matching setFM_11_0_0 calls
                // below run. If one of those calls writes the same members, whichever runs last
                // decides the value, so keep this order when moving lines.
                LeagueOffsets.GROUP_COMPETITION_VALUE = 31690156;
                LeagueOffsets.NORMAL_COMPETITION_VALUE = 31647652;
                RightFinancesValue = 32540276;
                PlayerClauseOffsets.flagAppearenceMoney = 32825364;
                PlayerClauseOffsets.flagPlayerBuyBack = 32825292;

                PlayerClauseOffsets.flagSellOnClause = 31046476;
                //setup all the FMS 10.2.0 offset
                KnowledgeOffsets.setFM_10_2_0();
                KitAndColoursOffsets.setFM_10_2_0();
                SponsorOffsets.setFM_10_2_0();

                //setup all the FMS 11.1.0 offsets
                ClubOffsets.setFM_11_1_0();
                // Each offset class gets exactly one set-up call, taken from one of three earlier
                // layouts. Adding a class means picking which layout it shares.
                CountryOffsets.setFM_11_1_0();
                PlayerOffsets.setFM_11_1_0();
                InjuryOffsets.setFM_11_1_0();

                //setup all the FMS 11.0.0 offsets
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

                // Most descriptors share one shape: BytesToSkip 0x28, CountLength 0x4 and
                // BaseObjectOffset 0x0. This holds for Awards, Agreement, Competitions, Club,
                // Persons, Team, Injury, MediaSource, LocalRegion, Weather, City, Country,
                // Continent, Stadium and Language.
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


                // Player breaks that shape: BytesToSkip is 0x0 and BaseObjectOffset is never
                // assigned, so it keeps the MemoryAddressAttribute default. CurrentDateTime,
                // RetireDates, TransfersInfo, TransfersDate, LanguagesSpoken and Training do the
                // same.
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


                // SupportsProcess reads from this descriptor. If its Address below is wrong, the
                // year check fails and the build is reported as unsupported.
                CurrentDateTime = new MemoryAddressAttribute();
                CurrentDateTime.BytesToSkip = 0x0;
                CurrentDateTime.CountLength = 0x4;


                // BytesToSkip starts at 0x0 here, but a later line sets it to 0x48, so 0x48 is the
                // value in effect after construction.
                ActiveObject = new MemoryAddressAttribute();
                ActiveObject.BytesToSkip = 0x0;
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
                // ClubsDebt is the only descriptor that skips 0x4 bytes, uses a CountLength of 0x8
                // and turns on LenghtAtSecondStep.
                ClubsDebt = new MemoryAddressAttribute();
                ClubsDebt.BytesToSkip = 0x4;
                ClubsDebt.CountLength = 0x8;
                ClubsDebt.LenghtAtSecondStep = true;
                Training = new MemoryAddressAttribute();
                Training.BytesToSkip = 0x0;
                Training.CountLength = 0x4;

                // This must come after the new expression above, or the new instance would replace
                // the 0x48 and leave the earlier 0x0.
                ActiveObject.BytesToSkip = 0x48;

                // Addresses are set only after every descriptor has been created. Setting one
                // earlier would either fail on an unset field or be lost when the descriptor is
                // created again.
                Agreement.Address = 0x256D428;
                Competitions.Address = 0x256D3C4;
                Club.Address = 0x256D3C0;
                Persons.Address = 0x256D3E8;
                Team.Address = 0x256D418;
                Weather.Address = 0x256D41C;
                City.Address = 0x256D3BC;
                Country.Address = 0x256D3E0;
                Continent.Address = 0x256D3C8;
                Injury.Address = 0x256D3D0;
                LocalRegion.Address = 0x256D3DC;
                MediaSource.Address = 0x256D3FC;
                Stadium.Address = 0x256D40C;
                CurrentDateTime.Address = 0x256D570;
                ActiveObject.Address = 0x22FAADC;
                ClubsDebt.Address = 0x22FAC08;


                // SaveGameOffset is a plain number rather than a descriptor, so it does not depend
                // on anything being constructed first.
                SaveGameOffset = 0x22ED030;
                RetireDates.Address = 0x22FD8D8;
                TransfersInfo.Address = 0x22FDFA0;
                TransfersDate.Address = 0x22FDFD4;
                Language.Address = 0x256D3D8;
                LanguagesSpoken.Address = 0x256D588;
                Training.Address = 0x22FDED4;
            }
        }
        #endregion
        public OSType OperatingSystem
        {
            get
            {
                // This is fixed and does not depend on the attached process.
                return OSType.Windows;
            }
        }

        public String Description
        {
            get
            {
                // This label is fixed and is not compared with anything in this class.
                // SupportsProcess checks a different string.
                return "11.1.1 158038 STEAM/DIGITAL";
            }
        }

        public String MD5
        {
            get
            {
                // Returns a fixed 32-character hexadecimal string that nothing in this class
                // computes or checks.
                return "8c2d1886ab6a3c73d14f857f2780f594";
            }
        }

        /// <summary>
        /// Checks in two stages: a version-string test that applies only to process access, then a
        /// date test that runs for every access method.
        /// </summary>
        public bool SupportsProcess(GameProcess process, AccessMethod method)
        {
            // The comparison is exact and case-sensitive, so any other build number or extra text
            // fails. For other AccessMethod values this test is skipped.
            if (method == AccessMethod.Process && !process.VersionDescription.Equals("11.1.1f158038", StringComparison.InvariantCulture))
            {
                return false;
            }
            // The date comes from this build's CurrentDateTime address, so the next check tests
            // both the game state and whether that address fits the running game.
            DateTime currentDate = ProcessManager.ReadDateTime(this.MemoryAddresses.CurrentDateTime.Address);
            // Accepts years 2009 through 2199 inclusive. For example, a year of 2008 or 2200
            // returns false, while 2009 and 2199 pass.
            if (currentDate.Year <= 2008 || currentDate.Year >= 2200)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Typed as the shared base class, so callers read addresses without knowing the nested
        /// type. The private setter is used only by the constructor.
        /// </summary>
        public FMObjectsMemoryAddresses MemoryAddresses
        {
            get;
            private set;
        }

        // SupportsProcess already checks the in-game date for this build.
        public bool HasValidGameDate() { return true; }
        /// <summary>
        /// False marks this as a definition for one build, not one meant to match several.
        /// </summary>
        public bool GenericVersion { get { return false; } }

    }

}
