/*
 * Describes one Windows build to the rest of the program. The outer class supplies a label, a
 * fixed digest string and a check of whether the running game matches. The nested class holds the
 * memory addresses and offset layouts used to read that build. The constructor builds the address
 * set once into MemoryAddresses. SupportsProcess then reads the in-game date through that set,
 * which is why construction must finish before the check.
 */
using System;
using ZalsaTia.Attributes;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;
using ZalsaTia.ProcessFunctions;
namespace ZalsaTia.SupportedVersions
{

    /// <summary>
    /// With GenericVersion false and an exact version string required for process access, this
    /// class targets a single build.
    /// </summary>
    internal class STEAM_11_3 : FMSupportedVersion
    {
        /// <summary>
        /// The address set is created before any call to SupportsProcess can happen, so its date
        /// read never meets a null MemoryAddresses.
        /// </summary>
        public STEAM_11_3()
        {
            //addresses
            MemoryAddresses = new VersionMemoryAddresses();
        }

        #region VersionMemoryAddresses class
        /// <summary>
        /// Every build-specific number is assigned in this constructor, so an instance is fully
        /// populated once created.
        /// </summary>
        public class VersionMemoryAddresses : FMObjectsMemoryAddresses
        {
            public VersionMemoryAddresses()
            {
                // These decimal integers are taken as given, not derived, and differ in form from
                // the hexadecimal descriptor addresses assigned later.
                PlayerValue = 32758596;
                StaffValue = 32754924;
                PlayerStaffValue = 33107604;
                GamerValue = 32805372;
                AgentValue = 33097396;

                // League and clause values are written before the setFM_11_0_0 calls for those
                // classes. If those calls write the same members, the later write wins, so keep
                // this order.
                LeagueOffsets.GROUP_COMPETITION_VALUE = 31851812;
                LeagueOffsets.NORMAL_COMPETITION_VALUE = 31809300;
                RightFinancesValue = 32750964;
                PlayerClauseOffsets.flagAppearenceMoney = 33038972;
                PlayerClauseOffsets.flagPlayerBuyBack = 33038900;

                PlayerClauseOffsets.flagSellOnClause = 31205580;
                //setup all the FMS 10.2.0 offset
                KnowledgeOffsets.setFM_10_2_0();
                KitAndColoursOffsets.setFM_10_2_0();
                SponsorOffsets.setFM_10_2_0();

                //setup all the FMS 11.2.0 offsets
                GamerOffsets.setFM_11_2_0();
                // Gamer and Team use the 11.2.0 layouts, and the rest use older sets. No offset
                // class is set up more than once.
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

                // Most descriptors use BytesToSkip 0x28, CountLength 0x4 and BaseObjectOffset 0x0.
                // These are Awards, Agreement, Competitions, Club, Persons, Team, Injury,
                // MediaSource, LocalRegion, Weather, City, Country, Continent, Stadium and
                // Language.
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


                // Player has BytesToSkip 0x0 and no BaseObjectOffset assignment, so it keeps the
                // attribute default. CurrentDateTime, RetireDates, TransfersInfo, TransfersDate,
                // LanguagesSpoken and Training follow the same pattern.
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


                // SupportsProcess reads its date through this descriptor, so an incorrect Address
                // below leads to the build being rejected.
                CurrentDateTime = new MemoryAddressAttribute();
                CurrentDateTime.BytesToSkip = 0x0;
                CurrentDateTime.CountLength = 0x4;


                // The 0x48 skip is set when the object is created, and no later line changes it.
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
                // ClubsDebt is the only descriptor with a 0x4 skip, a CountLength of 0x8 and
                // LenghtAtSecondStep set.
                ClubsDebt = new MemoryAddressAttribute();
                ClubsDebt.BytesToSkip = 0x4;
                ClubsDebt.CountLength = 0x8;
                ClubsDebt.LenghtAtSecondStep = true;
                Training = new MemoryAddressAttribute();
                Training.BytesToSkip = 0x0;
                Training.CountLength = 0x4;

                // Addresses are assigned only once every descriptor exists. Doing it earlier would
                // fail on an unset field or be overwritten when the object is re-created.
                Agreement.Address = 0x25D9AC8;
                Competitions.Address = 0x25D9A64;
                Club.Address = 0x25D9A60;
                Persons.Address = 0x25D9A88;
                Team.Address = 0x25D9AB8;
                Weather.Address = 0x25D9ABC;
                City.Address = 0x25D9A5C;
                Country.Address = 0x25D9A80;
                Continent.Address = 0x25D9A68;
                Injury.Address = 0x25D9A70;
                LocalRegion.Address = 0x25D9A7C;
                MediaSource.Address = 0x25D9A9C;
                Stadium.Address = 0x25D9AAC;
                CurrentDateTime.Address = 0x25D9C10;
                ActiveObject.Address = 0x23271A4;
                ClubsDebt.Address = 0x23272E8;


                // SaveGameOffset is a plain number with no descriptor behind it, so it needs
                // nothing constructed first.
                SaveGameOffset = 0x23192F0;
                RetireDates.Address = 0x2329F58;
                TransfersInfo.Address = 0x232A628;
                TransfersDate.Address = 0x232A65C;
                Language.Address = 0x25D9A78;
                LanguagesSpoken.Address = 0x25D9C28;
            }
        }
        #endregion
        public OSType OperatingSystem
        {
            get
            {
                // Constant platform, not taken from the attached process.
                return OSType.Windows;
            }
        }

        public String Description
        {
            get
            {
                // A fixed label. It is not the string SupportsProcess compares against.
                return "11.3.0 178533 STEAM/DIGITAL";
            }
        }

        public String MD5
        {
            get
            {
                // A fixed 32-character hexadecimal string that this class neither computes nor
                // checks.
                return "d95320c4074d594bd4ec995d52c2820f";
            }
        }

        /// <summary>
        /// Two stages decide support: a version-string match that applies only to process access,
        /// then a date-range check that runs for every access method.
        /// </summary>
        public bool SupportsProcess(GameProcess process, AccessMethod method)
        {
            // The InvariantCulture comparison is exact and case-sensitive, so any other build
            // string fails. For non-process access methods the test is skipped.
            if (method == AccessMethod.Process && !process.VersionDescription.Equals("11.3.0f178533", StringComparison.InvariantCulture))
            {
                return false;
            }
            // The date is read through this build's own address, so this stage also tests whether
            // the address layout fits the running game.
            DateTime currentDate = ProcessManager.ReadDateTime(this.MemoryAddresses.CurrentDateTime.Address);
            // Accepts years from 2009 to 2199. For example, a read year of 2008 or 2200 gives
            // false, while 2009 and 2199 give true.
            if (currentDate.Year <= 2008 || currentDate.Year >= 2200)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Exposed through the base type so callers need not know the nested class. It is assigned
        /// only in the constructor.
        /// </summary>
        public FMObjectsMemoryAddresses MemoryAddresses
        {
            get;
            private set;
        }

        // SupportsProcess already checks the in-game date for this build.
        public bool HasValidGameDate() { return true; }
        /// <summary>
        /// False marks this definition as covering one build rather than several.
        /// </summary>
        public bool GenericVersion { get { return false; } }

    }

}
