/*
 * Holds one table of offsets for club fields in public static fields that other code reads
 * directly, with setters that overwrite the table for one game version or platform. Every setter
 * writes into the same shared fields, so the active layout is whichever setter ran last. Any field
 * a setter does not assign keeps the value it had before.
 */
namespace ZalsaTia.Offsets
{
    /// <summary>
    /// All members are static, so nothing here needs an instance.
    /// </summary>
    public sealed class ClubOffsets
    {

        /// <summary>
        /// Fields in this group are bytes, so each offset must stay within 0 to 255; the largest
        /// value any setter gives them is 108.
        /// </summary>
        public static byte ID = 20;
        public static byte Name = 40;
        public static byte FullName = 44;
        /// <summary>
        /// FullName and ShortName share one offset in every set, and so do TeamsListAddress and
        /// TeamAddress, so each pair reads the same place.
        /// </summary>
        public static byte ShortName = 44;
        public static byte NickName = 48;
        public static byte KitsAddress = 56;
        public static byte TeamsListAddress = 72;
        public static byte TeamAddress = 72;
        /// <summary>
        /// In the default, 10.2.0 and 11 sets each count follows its address by 4 bytes (72 then
        /// 76, 60 then 64, 56 then 60). DirectorAddress/DirectorNumber and ScoutAddress/ScoutNumber
        /// follow the same pattern, for example 224 then 228.
        /// </summary>
        public static byte NumberOfTeams = 76;
        public static byte TeamNumber = 76;
        public static byte Relations = 96;
        public static byte KitsAndColours = 108;

        /// <summary>
        /// These offsets are shorts because several exceed 255, such as 704 for ClubLength in
        /// 11.0.0; a short holds up to 32767.
        /// </summary>
        public static short Morale = 144;
        public static short Country = 180;
        public static short YearFounded = 188;
        public static short YouthAcademy = 190;
        /// <summary>
        /// Starts at 0 until a version setter assigns it. PlayersClausesAddress is assigned by
        /// every version setter, but YouthRecruitment only by the 11 and 12 setters.
        /// </summary>
        public static short YouthRecruitment = 0;
        public static short YouthSetup = 193;
        public static short Status = 194;
        public static short AverageAttendance = 204;
        public static short MinimumAttendance = 208;
        public static short MaximumAttendance = 212;
        public static short Chairman = 216;
        public static short DirectorAddress = 224;
        public static short DirectorNumber = 228;
        public static short ScoutAddress = 236;
        public static short PlayersClausesAddress = 0;
        public static short ScoutNumber = 240;
        public static short FinanceAddress = 244;
        public static short AffiliatedClubAddress = 264;
        public static short AffiliationsListAddress = 264;
        public static short NumberOfAffiliatedClubs = 268;
        public static short MaxAffiliatedClubNumber = 272;
        public static short Sponsors = 280;
        public static short TrainingGround = 454;
        public static short ClubLength = 448;
        /// <summary>
        /// These start at -1 and keep that until a version setter assigns them. ChairmanStatus is
        /// set from 10.2.0 on, the physio, coaches and staff fields from 11.0.0 on, and
        /// TacticalAttributes, SupportersProfile and Debts only by the two 12.0.1 setters.
        /// </summary>
        public static short TacticalAttributes = -1;
        public static short SupportersProfile = -1;
        public static short ChairmanStatus = -1;
        public static short PhysioAddress = -1;
        public static short NumberOfPhysio = -1;
        public static short CoachesAddress = -1;
        public static short NumberOfStaff = -1;
        public static short MatchPreparation = -1;
        public static short Debts = -1;

        /// <summary>
        /// Has no initializer, so it is 0 until setFM_12_0_1 or setMAC_FM_12_0_1 assigns 100.
        /// </summary>
        public static short NumberOfClubs;

        /// <summary>
        /// Restores the first two groups to their initializer values. It assigns only the fields
        /// listed here, so any field it omits keeps what an earlier setter wrote.
        /// </summary>
        public static void setDefaultValues()
        {
            ID = 20;
            Name = 40;
            FullName = 44;
            ShortName = 44;
            NickName = 48;
            KitsAddress = 56;
            TeamsListAddress = 72;
            TeamAddress = 72;
            NumberOfTeams = 76;
            TeamNumber = 76;
            Relations = 96;
            KitsAndColours = 108;
            Morale = 144;
            Country = 180;
            YearFounded = 188;
            YouthAcademy = 190;
            YouthSetup = 193;
            Status = 194;
            AverageAttendance = 204;
            MinimumAttendance = 208;
            MaximumAttendance = 212;
            Chairman = 216;
            DirectorAddress = 224;
            DirectorNumber = 228;
            ScoutAddress = 236;
            ScoutNumber = 240;
            FinanceAddress = 244;
            AffiliatedClubAddress = 264;
            AffiliationsListAddress = 264;
            NumberOfAffiliatedClubs = 268;
            MaxAffiliatedClubNumber = 272;
            Sponsors = 280;
            TrainingGround = 454;
            ClubLength = 448;
        }

        /// <summary>
        /// 10.2.0 layout: Name, NickName and the team fields sit 12 bytes below the default (Name
        /// 40 to 28, TeamsListAddress 72 to 60). Attendance, Chairman and Finance come after the
        /// director and scout fields here (AverageAttendance 336 against DirectorAddress 220).
        /// </summary>
        public static void setFM_10_2_0()
        {
            ID = 20;
            Name = 28;
            FullName = 32;
            ShortName = 32;
            NickName = 36;
            KitsAddress = 40;
            TeamsListAddress = 60;
            TeamAddress = 60;
            NumberOfTeams = 64;
            TeamNumber = 64;
            Relations = 76;
            KitsAndColours = 84;
            Morale = 116;
            Country = 152;
            YearFounded = 160;
            YouthAcademy = 162;
            YouthSetup = 165;
            Status = 370;
            AverageAttendance = 336;
            MinimumAttendance = 340;
            MaximumAttendance = 344;
            Chairman = 348;
            DirectorAddress = 220;
            DirectorNumber = 224;
            ScoutAddress = 228;
            ScoutNumber = 232;
            FinanceAddress = 352;
            AffiliatedClubAddress = 248;
            AffiliationsListAddress = 248;
            NumberOfAffiliatedClubs = 252;
            // Here MaxAffiliatedClubNumber is one byte after NumberOfAffiliatedClubs (252, 253)
            // instead of four as in the default (268, 272); the 11 and 12 setters keep the
            // one-byte gap.
            MaxAffiliatedClubNumber = 253;
            Sponsors = 256;
            TrainingGround = 373;
            ClubLength = 452;
            PlayersClausesAddress = 236;
            ChairmanStatus = 368;
        }

        /// <summary>
        /// 11.0.0 layout, the first to assign the physio, coaches, staff and MatchPreparation
        /// positions. Each address is followed by its count 4 bytes later (PhysioAddress 116 then
        /// NumberOfPhysio 120, CoachesAddress 124 then NumberOfStaff 128).
        /// </summary>
        public static void setFM_11_0_0()
        {
            ID = 20;
            Name = 28;
            FullName = 32;
            ShortName = 32;
            NickName = 36;
            KitsAddress = 40;
            TeamsListAddress = 60;
            TeamAddress = 60;
            NumberOfTeams = 64;
            TeamNumber = 64;
            Relations = 88;
            KitsAndColours = 52;
            PhysioAddress = 116;
            Morale = 136;
            NumberOfPhysio = 120;
            CoachesAddress = 124;
            NumberOfStaff = 128;
            Country = 168;
            YearFounded = 180;
            YouthAcademy = 182;
            YouthRecruitment = 183;
            YouthSetup = 186;
            DirectorAddress = 476;
            DirectorNumber = 480;
            ScoutAddress = 484;
            ScoutNumber = 488;
            PlayersClausesAddress = 76;
            AffiliatedClubAddress = 492;
            AffiliationsListAddress = 492;
            NumberOfAffiliatedClubs = 496;
            MaxAffiliatedClubNumber = 497;
            Sponsors = 500;
            AverageAttendance = 588;
            MinimumAttendance = 592;
            MaximumAttendance = 596;
            Chairman = 600;
            FinanceAddress = 604;
            ChairmanStatus = 620;
            Status = 622;
            TrainingGround = 625;
            ClubLength = 704;
            MatchPreparation = 240;
        }

        /// <summary>
        /// 11.1.0 layout: identical to 11.0.0 from ID through KitsAddress. Every field from
        /// KitsAndColours onward is 4 bytes lower, for example TeamsListAddress 60 to 56 and
        /// ClubLength 704 to 700.
        /// </summary>
        public static void setFM_11_1_0()
        {
            ID = 20;
            Name = 28;
            FullName = 32;
            ShortName = 32;
            NickName = 36;
            KitsAddress = 40;
            TeamsListAddress = 56;
            TeamAddress = 56;
            NumberOfTeams = 60;
            TeamNumber = 60;
            Relations = 84;
            KitsAndColours = 48;
            PhysioAddress = 112;
            Morale = 132;
            NumberOfPhysio = 116;
            CoachesAddress = 120;
            NumberOfStaff = 124;
            Country = 164;
            YearFounded = 176;
            YouthAcademy = 178;
            YouthRecruitment = 179;
            YouthSetup = 182;
            DirectorAddress = 472;
            DirectorNumber = 476;
            ScoutAddress = 480;
            ScoutNumber = 484;
            PlayersClausesAddress = 72;
            AffiliatedClubAddress = 488;
            AffiliationsListAddress = 488;
            NumberOfAffiliatedClubs = 492;
            MaxAffiliatedClubNumber = 493;
            Sponsors = 496;
            AverageAttendance = 584;
            MinimumAttendance = 588;
            MaximumAttendance = 592;
            Chairman = 596;
            FinanceAddress = 600;
            ChairmanStatus = 616;
            Status = 618;
            TrainingGround = 621;
            ClubLength = 700;
            MatchPreparation = 236;
        }

        /// <summary>
        /// Windows 12.0.1 layout, one of only two setters that assign NumberOfClubs,
        /// TacticalAttributes, SupportersProfile and Debts.
        /// </summary>
        public static void setFM_12_0_1()
        {
            ID = 20;
            Name = 32;
            FullName = 36;
            ShortName = 36;
            NickName = 40;
            KitsAddress = 56;
            KitsAndColours = 56;
            TeamsListAddress = 80;
            TeamAddress = 80;
            NumberOfTeams = 80;
            TeamNumber = 80;
            NumberOfClubs = 100;
            PlayersClausesAddress = 120;
            NumberOfStaff = 128;
            Morale = 668;
            Relations = 140;
            PhysioAddress = 220;
            NumberOfPhysio = 220;
            CoachesAddress = 240;
            Country = 308;
            YearFounded = 320;
            YouthAcademy = 322;
            YouthRecruitment = 323;
            YouthSetup = 325;
            MatchPreparation = 380;
            DirectorAddress = 400;
            ScoutAddress = 420;
            AffiliatedClubAddress = 440;
            AffiliationsListAddress = 440;
            Sponsors = 460;
            DirectorNumber = 480;
            ScoutNumber = 488;
            NumberOfAffiliatedClubs = 496;
            MaxAffiliatedClubNumber = 497;
            AverageAttendance = 264;
            MinimumAttendance = 268;
            MaximumAttendance = 272;
            Chairman = 616;
            FinanceAddress = 620;
            ChairmanStatus = 660;
            Status = 662;
            TrainingGround = 665;
            TacticalAttributes = 276;
            SupportersProfile = 632;
            Debts = 520;
        }

        /// <summary>
        /// Mac 12.0.1 layout: it matches Windows 12.0.1 for ID through KitsAndColours, Relations,
        /// DirectorAddress, ScoutAddress, the director, scout and affiliation counts, and Debts.
        /// Most other fields sit lower: Country 308 to 228 and AverageAttendance 264 to 184 are 80
        /// less, while Morale 668 to 516 and Chairman 616 to 464 are 152 less.
        /// </summary>
        public static void setMAC_FM_12_0_1()
        {
            ID = 20;
            Name = 32;
            FullName = 36;
            ShortName = 36;
            NickName = 40;
            KitsAddress = 56;
            KitsAndColours = 56;
            TeamsListAddress = 72;
            TeamAddress = 72;
            NumberOfTeams = 72;
            TeamNumber = 72;
            NumberOfClubs = 100;
            PlayersClausesAddress = 120;
            NumberOfStaff = 128;
            Morale = 516;
            Relations = 140;
            PhysioAddress = 220;
            NumberOfPhysio = 220;
            CoachesAddress = 240;
            Country = 228;
            YearFounded = 240;
            YouthAcademy = 242;
            YouthRecruitment = 243;
            YouthSetup = 245;
            MatchPreparation = 300;
            DirectorAddress = 400;
            ScoutAddress = 420;
            AffiliatedClubAddress = 336;
            AffiliationsListAddress = 336;
            Sponsors = 348;
            DirectorNumber = 480;
            ScoutNumber = 488;
            NumberOfAffiliatedClubs = 496;
            MaxAffiliatedClubNumber = 497;
            AverageAttendance = 184;
            MinimumAttendance = 188;
            MaximumAttendance = 192;
            Chairman = 464;
            FinanceAddress = 468;
            ChairmanStatus = 508;
            Status = 510;
            TrainingGround = 513;
            TacticalAttributes = 196;
            SupportersProfile = 480;
            Debts = 520;
        }
    }
}
