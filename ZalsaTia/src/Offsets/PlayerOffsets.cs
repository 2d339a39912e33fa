/*
 * Holds the player field offsets as shared static fields, with setters that overwrite them for one
 * game version or platform. setDefaultValues and most version setters first call the PersonOffsets
 * setter of the same name, so one call switches both tables. setFM_12_0_1 and setFM_12_1_0 call
 * none of them and leave PersonOffsets as it was. The last setter called decides the layout, and
 * any field a setter skips keeps its earlier value.
 */
namespace ZalsaTia.Offsets
{
    public sealed class PlayerOffsets
    {

        /// <summary>
        /// Offsets are shorts because many exceed 255, for example PlayerLength 508 here and 688 in
        /// 12.0.1.
        /// </summary>
        public static short SkillsAddress = 8;
        public static short InjuryAddress = 16;
        public static short InjuryFromAddress = 28;
        public static short BanFromAddress = 40;
        public static short Value = 48;
        public static short AskValue = 52;
        /// <summary>
        /// Condition through Height are ten values spaced 2 bytes apart, 168 to 186. The version
        /// setters move this block as a whole, for example to 264 through 282 in 11.0.0 and 324
        /// through 342 in 12.0.1.
        /// </summary>
        public static short Condition = 168;
        public static short Fitness = 170;
        public static short Jadeness = 172;
        public static short HomeReputation = 174;
        public static short CurrentReputation = 176;
        public static short WorldReputation = 178;
        /// <summary>
        /// Ca and CurrentPlayingAbility start with equal offsets, as do Pa and
        /// PotentialPlayingAbility, Harbit1 and Morale, and ContractAddress and Clausules.
        /// </summary>
        public static short Ca = 180;
        public static short CurrentPlayingAbility = 180;
        public static short Pa = 182;
        public static short PotentialPlayingAbility = 182;
        public static short Weight = 184;
        public static short Height = 186;
        public static short Harbit1 = 208;
        public static short Morale = 208;
        public static short DeclaredForNation = 209;
        public static short PreferedMoves = 232;
        public static short PersonMemoryAddress = 244;
        public static short ContractId = 268;
        public static short RecentPlan = 272;
        public static short PlayerNumber = 328;
        public static short PersonalityAddress = 332;
        public static short RelationsAddress = 336;
        public static short TeamAddress = 368;
        public static short ContractAddress = 412;
        public static short FutureContractAddress = 424;
        public static short Clausules = 412;
        public static short DateJoinedCountry = 460;
        public static short DateJoinedClub = 468;
        public static short PlayerLength = 508;
        public static short InterestedClubs = 0;
        /// <summary>
        /// These are ints because their values lie far beyond the short range of 32767. The 11.1.0,
        /// Mac 11.2.1, 12.0.1 and 12.1.0 setters replace them.
        /// </summary>
        public static int ContractStartsBy = 19468716;
        public static int LoanContractStartsBy = 22255084;

        /// <summary>
        /// Calls PersonOffsets.setDefaultValues first, then writes back every initializer value
        /// apart from InterestedClubs.
        /// </summary>
        public static void setDefaultValues()
        {
            PersonOffsets.setDefaultValues();

            SkillsAddress = 8;
            InjuryAddress = 16;
            InjuryFromAddress = 28;
            BanFromAddress = 40;
            Value = 48;
            AskValue = 52;
            Condition = 168;
            Fitness = 170;
            Jadeness = 172;
            HomeReputation = 174;
            CurrentReputation = 176;
            WorldReputation = 178;
            Ca = 180;
            CurrentPlayingAbility = 180;
            Pa = 182;
            PotentialPlayingAbility = 182;
            Weight = 184;
            Height = 186;
            Harbit1 = 208;
            Morale = 208;
            PreferedMoves = 232;
            PersonMemoryAddress = 244;
            ContractId = 268;
            RecentPlan = 272;
            PersonalityAddress = 332;
            RelationsAddress = 336;
            TeamAddress = 368;
            ContractAddress = 412;
            Clausules = 412;
            DateJoinedCountry = 460;
            DateJoinedClub = 468;
            PlayerLength = 508;
            ContractStartsBy = 19468716;
            LoanContractStartsBy = 22255084;
            PlayerNumber = 328;
            FutureContractAddress = 424;
            DeclaredForNation = 209;
        }

        /// <summary>
        /// 11.0.0 layout: the Condition to Height block sits 96 bytes above the default (168 to
        /// 264). SkillsAddress moves from 8 to 176, just after PreferedMoves at 168.
        /// </summary>
        public static void setFM_11_0_0()
        {
            PersonOffsets.setFM_11_0_0();

            // InjuryFromAddress and BanFromAddress become 4 and 12 in the 11 and Mac setters, and
            // 0 and 20 in the Windows 12 setters.
            InjuryFromAddress = 4;
            BanFromAddress = 12;

            PreferedMoves = 168;
            SkillsAddress = 176;
            InjuryAddress = 184;
            Value = 224;
            AskValue = 228;
            Condition = 264;
            Fitness = 266;
            Jadeness = 268;
            HomeReputation = 270;
            CurrentReputation = 272;
            WorldReputation = 274;
            Ca = 276;
            Pa = 278;
            Weight = 280;
            Height = 282;
            Morale = 288;
            DeclaredForNation = 270;
            PersonMemoryAddress = 300;
            ContractId = 324;
            RecentPlan = 328;
            PersonalityAddress = 408;
            RelationsAddress = 412;
            PlayerNumber = 384;
            FutureContractAddress = 436;
            ContractAddress = 452;
            Clausules = 452;
            DateJoinedCountry = 484;
            DateJoinedClub = 492;
            TeamAddress = 216;
        }

        /// <summary>
        /// 11.1.0 matches 11.0.0 for every field both assign except TeamAddress (216 there, 536
        /// here). It also sets PlayerLength to 580, both contract values, and InterestedClubs to
        /// 460.
        /// </summary>
        public static void setFM_11_1_0()
        {
            PersonOffsets.setFM_11_1_0();

            InjuryFromAddress = 4;
            BanFromAddress = 12;

            PreferedMoves = 168;
            SkillsAddress = 176;
            InjuryAddress = 184;
            Value = 224;
            AskValue = 228;
            Condition = 264;
            Fitness = 266;
            Jadeness = 268;
            HomeReputation = 270;
            CurrentReputation = 272;
            WorldReputation = 274;
            Ca = 276;
            Pa = 278;
            Weight = 280;
            Height = 282;
            Morale = 288;
            DeclaredForNation = 270;
            PersonMemoryAddress = 300;
            ContractId = 324;
            RecentPlan = 328;
            PersonalityAddress = 408;
            RelationsAddress = 412;
            PlayerNumber = 384;
            FutureContractAddress = 436;
            ContractAddress = 452;
            Clausules = 452;
            DateJoinedCountry = 484;
            DateJoinedClub = 492;
            TeamAddress = 536;
            PlayerLength = 580;
            ContractStartsBy = 19468472;
            LoanContractStartsBy = 22254840;
            InterestedClubs = 460;
        }

        /// <summary>
        /// Mac 11.2.1 layout: SkillsAddress through Morale are 12 bytes below 11.1.0 (SkillsAddress
        /// 176 to 164, Ca 276 to 264). PreferedMoves stays at 168, and PersonMemoryAddress rises
        /// from 300 to 500.
        /// </summary>
        public static void setMAC_FM_11_2_1()
        {
            PersonOffsets.setMAC_FM_11_2_1();

            InjuryFromAddress = 4;
            BanFromAddress = 12;

            PreferedMoves = 168;
            SkillsAddress = 164;
            InjuryAddress = 172;
            Value = 212;
            AskValue = 216;
            Condition = 252;
            Fitness = 254;
            Jadeness = 256;
            HomeReputation = 258;
            CurrentReputation = 260;
            WorldReputation = 262;
            Ca = 264;
            Pa = 266;
            Weight = 268;
            Height = 270;
            Morale = 276;
            DeclaredForNation = 270;
            PersonMemoryAddress = 500;
            ContractId = 264;
            RecentPlan = 268;
            PersonalityAddress = 344;
            RelationsAddress = 348;
            PlayerNumber = 320;
            FutureContractAddress = 372;
            ContractAddress = 388;
            Clausules = 388;
            DateJoinedCountry = 420;
            DateJoinedClub = 428;
            TeamAddress = 472;
            PlayerLength = 580;
            PlayerLength = 580;
            ContractStartsBy = 19468472;
            LoanContractStartsBy = 22254840;
        }

        /// <summary>
        /// Windows 12.0.1 layout; it sets only player fields. DeclaredForNation at 350 follows
        /// Morale at 348 by 2 bytes.
        /// </summary>
        public static void setFM_12_0_1()
        {
            InjuryFromAddress = 0;
            BanFromAddress = 20;

            PreferedMoves = 224;
            SkillsAddress = 232;
            InjuryAddress = 240;
            Value = 280;
            AskValue = 284;
            Condition = 324;
            Fitness = 326;
            Jadeness = 328;
            HomeReputation = 330;
            DeclaredForNation = 350;
            CurrentReputation = 332;
            WorldReputation = 334;
            Ca = 336;
            Pa = 338;
            Weight = 340;
            Height = 342;
            Morale = 348;
            PersonMemoryAddress = 356;
            ContractId = 380;
            RecentPlan = 384;
            PlayerNumber = 440;
            PersonalityAddress = 472;
            RelationsAddress = 476;
            FutureContractAddress = 500;
            ContractAddress = 516;
            Clausules = 516;
            InterestedClubs = 576;
            DateJoinedCountry = 608;
            DateJoinedClub = 616;
            TeamAddress = 660;
            PlayerLength = 688;
            ContractStartsBy = 19468472;
            LoanContractStartsBy = 22254840;
        }

        /// <summary>
        /// 12.1.0 layout: fields up to AskValue sit 8 bytes below 12.0.1 (SkillsAddress 232 to
        /// 224), and fields from Condition on sit 4 bytes below (Condition 324 to 320, PlayerLength
        /// 688 to 684). PersonMemoryAddress stays at 356.
        /// </summary>
        public static void setFM_12_1_0()
        {
            InjuryFromAddress = 0;
            BanFromAddress = 20;

            PreferedMoves = 216;
            SkillsAddress = 224;
            InjuryAddress = 232;
            Value = 272;
            AskValue = 276;
            Condition = 320;
            Fitness = 322; 
            Jadeness = 324;
            HomeReputation = 326;
            CurrentReputation = 328;
            WorldReputation = 330;
            Ca = 332;
            Pa = 334;
            Weight = 336;
            Height = 338;
            DeclaredForNation = 346;
            Morale = 344;
            PersonMemoryAddress = 356;
            ContractId = 376;
            RecentPlan = 380;
            PlayerNumber = 436;
            PersonalityAddress = 468;
            RelationsAddress = 472;
            FutureContractAddress = 496;
            ContractAddress = 512;
            Clausules = 512;
            InterestedClubs = 572;
            DateJoinedCountry = 604;
            DateJoinedClub = 612;
            TeamAddress = 656;
            PlayerLength = 684;
            ContractStartsBy = 19468472;
            LoanContractStartsBy = 22254840;
        }

        /// <summary>
        /// Mac 12.0.1 layout: the Condition to Height block runs 284 to 302, 40 below Windows
        /// 12.0.1, and PlayerLength is 580 instead of 688.
        /// </summary>
        public static void setMAC_FM_12_0_1()
        {
            PersonOffsets.setMAC_FM_12_0_1();

            InjuryFromAddress = 4;
            BanFromAddress = 12;

            PreferedMoves = 184;
            SkillsAddress = 192;
            InjuryAddress = 200;
            Value = 240;
            AskValue = 244;
            Condition = 284;
            Fitness = 286;
            Jadeness = 288;
            HomeReputation = 290;
            CurrentReputation = 292;
            WorldReputation = 294;
            Ca = 296;
            Pa = 298;
            Weight = 300;
            Height = 302;
            Morale = 308;
            DeclaredForNation = 290;
            PersonMemoryAddress = 560;
            ContractId = 264;
            RecentPlan = 268;
            PersonalityAddress = 376;
            RelationsAddress = 380;
            PlayerNumber = 352;
            FutureContractAddress = 404;
            ContractAddress = 420;
            Clausules = 420;
            DateJoinedCountry = 272;
            DateJoinedClub = 280;
            TeamAddress = 504;
            PlayerLength = 580;
        }
    }
}
