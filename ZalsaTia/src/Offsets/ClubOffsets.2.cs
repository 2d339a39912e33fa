/*
 * Holds offsets, from a club's start address, of each club field in process memory, as mutable
 * static fields. The initializers equal setDefaultValues, and setFM_10_2_0, setFM_11_0_0 and
 * setFM_11_1_0 overwrite them with other layouts; whichever setter ran last decides the layout for
 * the whole program. Several names share one offset in every setter, such as FullName and
 * ShortName, TeamsListAddress and TeamAddress, NumberOfTeams and TeamNumber, and
 * AffiliatedClubAddress and AffiliationsListAddress. These pairs must be edited together.
 */
namespace ZalsaTia.Offsets
{
    public sealed class ClubOffsets
    {        
        /// <summary>
        /// An explicit static constructor makes the field initializers run on first use of the
        /// class, before any setter can overwrite them.
        /// </summary>
        static ClubOffsets()
        {
        }

        /// <summary>
        /// Restores the initializer values but leaves YouthRecruitment, PlayersClausesAddress,
        /// ChairmanStatus, PhysioAddress, NumberOfPhysio, CoachesAddress, NumberOfStaff and
        /// MatchPreparation as the last setter left them. Switching back from an 11.x layout
        /// therefore keeps those eight fields' 11.x offsets.
        /// </summary>
        public static void setDefaultValues()
        {
            ////Club Personal Data            
            ID = 0x14;
            Name = 0x28;
            FullName = 0x2C;
            ShortName = 0x2C;
            NickName = 0x30;
            KitsAddress = 0x38;
            TeamsListAddress = 0x48;
            TeamAddress = 0x48;
            NumberOfTeams = 0x4C;
            TeamNumber = 0x4C;
            Relations = 0x60;
            KitsAndColours = 0x6C;
            Morale = 0x90;
            Country = 0xB4;
            YearFounded = 0xBC;
            YouthAcademy = 0xBE;
            YouthSetup = 0xC1;
            Status = 0xC2;
            AverageAttendance = 0xCC;
            MinimumAttendance = 0xD0;
            MaximumAttendance = 0xD4;
            Chairman = 0xD8;
            DirectorAddress = 0xE0;
            DirectorNumber = 0xE4;
            ScoutAddress = 0xEC;
            ScoutNumber = 0xF0;
            FinanceAddress = 0xF4;
            AffiliatedClubAddress = 0x108;
            AffiliationsListAddress = 0x108;
            NumberOfAffiliatedClubs = 0x10C;
            MaxAffiliatedClubNumber = 0x110;
            Sponsors = 0x118;
            TrainingGround = 0x1C6;
            ClubLength = 0x1C0;
        }

        /// <summary>
        /// Does not set YouthRecruitment, PhysioAddress, NumberOfPhysio, CoachesAddress,
        /// NumberOfStaff or MatchPreparation. These keep their initial 0x0 or -1 only if no 11.x
        /// setter ran earlier.
        /// </summary>
        public static void setFM_10_2_0()
        {
            ////Club Personal Data            
            ID = 0x14;
            Name = 0x1C;
            FullName = 0x20;
            ShortName = 0x20;
            NickName = 0x24;
            KitsAddress = 0x28;
            TeamsListAddress = 0x3C;
            TeamAddress = 0x3C;
            NumberOfTeams = 0x40;
            TeamNumber = 0x40;
            Relations = 0x4C;
            KitsAndColours = 0x54;
            Morale = 0x74;
            Country = 0x98;
            YearFounded = 0xA0;
            YouthAcademy = 0xA2;
            YouthSetup = 0xA5;
            Status = 0x172;
            AverageAttendance = 0x150;
            MinimumAttendance = 0x154;
            MaximumAttendance = 0x158;
            Chairman = 0x15C;
            DirectorAddress = 0xDC;
            DirectorNumber = 0xE0;
            ScoutAddress = 0xE4;
            ScoutNumber = 0xE8;
            FinanceAddress = 0x160;
            AffiliatedClubAddress = 0xF8;
            AffiliationsListAddress = 0xF8;
            NumberOfAffiliatedClubs = 0xFC;
            // In this layout and both 11.x ones, MaxAffiliatedClubNumber is one byte past
            // NumberOfAffiliatedClubs (0xFC and 0xFD). In the default layout it is four bytes past
            // it (0x10C and 0x110).
            MaxAffiliatedClubNumber = 0xFD;
            Sponsors = 0x100;
            TrainingGround = 0x175;
            ClubLength = 0x1C4;
            PlayersClausesAddress = 0xEC;
            ChairmanStatus = 0x170;
        }

        /// <summary>
        /// Assigns every field of the class, including the six that start at -1 and the two that
        /// start at 0x0, so nothing from an earlier layout survives it.
        /// </summary>
        public static void setFM_11_0_0()
        {
            ////Club Personal Data            
            ID = 0x14;
            Name = 0x1C;
            FullName = 0x20;
            ShortName = 0x20;
            NickName = 0x24;
            KitsAddress = 0x28;
            TeamsListAddress = 0x3C;
            TeamAddress = 0x3C;
            NumberOfTeams = 0x40;
            TeamNumber = 0x40;
            Relations = 0x58;
            KitsAndColours = 0x34;
            PhysioAddress = 0x74;
            Morale = 0x88;
            NumberOfPhysio = 0x78;
            CoachesAddress = 0x7C;
            NumberOfStaff = 0x80;
            Country = 0xA8;
            YearFounded = 0xB4;
            YouthAcademy = 0xB6;
            YouthRecruitment = 0xB7;
            YouthSetup = 0xBA;
            DirectorAddress = 0x1DC;
            DirectorNumber = 0x1E0;
            ScoutAddress = 0x1E4;
            ScoutNumber = 0x1E8;
            PlayersClausesAddress = 0x4C;
            AffiliatedClubAddress = 0x1EC;
            AffiliationsListAddress = 0x1EC;
            NumberOfAffiliatedClubs = 0x1F0;
            MaxAffiliatedClubNumber = 0x1F1;
            Sponsors = 0x1F4;
            AverageAttendance = 0x24C;
            MinimumAttendance = 0x250;
            MaximumAttendance = 0x254;
            Chairman = 0x258;
            FinanceAddress = 0x25C;
            ChairmanStatus = 0x26C;
            Status = 0x26E;
            TrainingGround = 0x271;
            ClubLength = 0x2C0;
            MatchPreparation = 0xF0;
          
        }

        /// <summary>
        /// Assigns the same fields as setFM_11_0_0. ID, Name, FullName, ShortName, NickName and
        /// KitsAddress keep their 11.0.0 values, and every other offset is 4 lower, for example
        /// Morale 0x88 becomes 0x84 and Status 0x26E becomes 0x26A.
        /// </summary>
        public static void setFM_11_1_0()
        {
            ////Club Personal Data            
            ID = 0x14;
            Name = 0x1C;
            FullName = 0x20;
            ShortName = 0x20;
            NickName = 0x24;
            KitsAddress = 0x28;
            TeamsListAddress = 0x38;
            TeamAddress = 0x38;
            NumberOfTeams = 0x3C;
            TeamNumber = 0x3C;
            Relations = 0x54;
            KitsAndColours = 0x30;
            PhysioAddress = 0x70;
            Morale = 0x84;
            NumberOfPhysio = 0x74;
            CoachesAddress = 0x78;
            NumberOfStaff = 0x7C;
            Country = 0xA4;
            YearFounded = 0xB0;
            YouthAcademy = 0xB2;
            YouthRecruitment = 0xB3;
            YouthSetup = 0xB6;
            DirectorAddress = 0x1D8;
            DirectorNumber = 0x1DC;
            ScoutAddress = 0x1E0;
            ScoutNumber = 0x1E4;
            PlayersClausesAddress = 0x48;
            AffiliatedClubAddress = 0x1E8;
            AffiliationsListAddress = 0x1E8;
            NumberOfAffiliatedClubs = 0x1EC;
            MaxAffiliatedClubNumber = 0x1ED;
            Sponsors = 0x1F0;
            AverageAttendance = 0x248;
            MinimumAttendance = 0x24C;
            MaximumAttendance = 0x250;
            Chairman = 0x254;
            FinanceAddress = 0x258;
            ChairmanStatus = 0x268;
            Status = 0x26A;
            TrainingGround = 0x26D;
            ClubLength = 0x2BC;
            MatchPreparation = 0xEC;
        }

        /// <summary>
        /// These start equal to setDefaultValues, so the default layout is in effect until some
        /// setter runs.
        /// </summary>
        public static byte ID = 0x14;        
        public static byte Name = 0x28;
        public static byte FullName = 0x2C;
        public static byte ShortName = 0x2C;
        public static byte NickName = 0x30;
        public static byte KitsAddress = 0x38;
        public static byte TeamsListAddress = 0x48;
        public static byte TeamAddress = 0x48;
        public static byte NumberOfTeams = 0x4C;
        public static byte TeamNumber = 0x4C;
        public static byte Relations = 0x60;
        public static byte KitsAndColours = 0x6C;
        public static byte Morale = 0x90;
        public static byte Country = 0xB4;
        public static byte YearFounded = 0xBC;
        public static byte YouthAcademy = 0xBE;
        /// <summary>
        /// Starts at 0x0; only the 11.x setters give it another value.
        /// </summary>
        public static byte YouthRecruitment = 0x0;
        public static byte YouthSetup = 0xC1;

        /// <summary>
        /// Short from here on, since a byte holds only 0 to 0xFF and layouts put fields such as
        /// Status at 0x26E (setFM_11_0_0). A short also allows -1.
        /// </summary>
        public static short Status = 0xC2;
        public static short AverageAttendance = 0xCC;
        public static short MinimumAttendance = 0xD0;
        public static short MaximumAttendance = 0xD4;
        public static short Chairman = 0xD8;
        public static short DirectorAddress = 0xE0;
        public static short DirectorNumber = 0xE4;
        public static short ScoutAddress = 0xEC;
        /// <summary>
        /// Starts at 0x0 and is set by setFM_10_2_0 and both 11.x setters, but not by
        /// setDefaultValues.
        /// </summary>
        public static short PlayersClausesAddress = 0x0;
        public static short ScoutNumber = 0xF0;
        public static short FinanceAddress = 0xF4;
        public static short AffiliatedClubAddress = 0x108;
        public static short AffiliationsListAddress = 0x108;
        public static short NumberOfAffiliatedClubs = 0x10C;
        public static short MaxAffiliatedClubNumber = 0x110;
        public static short Sponsors = 0x118;
        public static short TrainingGround = 0x1C6;
        public static short ClubLength = 0x1C0;
        /// <summary>
        /// These six start at -1. Only the 11.x setters replace all of them, and setFM_10_2_0
        /// replaces ChairmanStatus alone, so under the default layout they hold -1.
        /// </summary>
        public static short ChairmanStatus = -1;
        public static short PhysioAddress = -1;
        public static short NumberOfPhysio = -1;
        public static short CoachesAddress = -1;
        public static short NumberOfStaff = -1;
        public static short MatchPreparation = -1;
    }
}
