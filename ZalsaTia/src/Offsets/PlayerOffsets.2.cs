/*
 * Holds player-layout positions in public static short fields, plus two int values, and four
 * setters that each load one layout by overwriting them. Each setter first calls the PersonOffsets
 * setter of the same name, so the person and player layouts switch together in one call. A setter
 * assigns only the fields it lists, and any field it skips keeps what the initializer or an
 * earlier setter left, so the order of calls matters. Some names share one position, and every
 * setter gives each pair the same value: Ca and CurrentPlayingAbility, Pa and
 * PotentialPlayingAbility, Harbit1 and Morale, ContractAddress and Clausules.
 */
namespace ZalsaTia.Offsets
{
    public sealed class PlayerOffsets
    {
        /// <summary>
        /// Restores the initializer values one for one, except InterestedClubs, which it leaves
        /// untouched. For example, after setFM_11_1_0 runs, this call leaves InterestedClubs at
        /// 0x1CC rather than 0.
        /// </summary>
        public static void setDefaultValues()
        {
            PersonOffsets.setDefaultValues();
            SkillsAddress = 0x08;
            InjuryAddress = 0x10;
            InjuryFromAddress = 0x1C;
            BanFromAddress = 0x28;
            Value = 0x30;
            AskValue = 0x34;
            Condition = 0xA8;
            Fitness = 0xAa;
            Jadeness = 0xAC;
            HomeReputation = 0xAE;
            CurrentReputation = 0xB0;
            WorldReputation = 0xB2;
            Ca = 0xB4;
            CurrentPlayingAbility = 0xB4;
            Pa = 0xB6;
            PotentialPlayingAbility = 0xB6;
            Weight = 0xB8;
            Height = 0xBa;
            Harbit1 = 0xD0;
            Morale = 0xD0;
            PreferedMoves = 0xE8;
            PersonMemoryAddress = 0xF4;
            ContractId = 0x10C;
            RecentPlan = 0x110;
            PlayerNumber = 0x148;
            PersonalityAddress = 0x14C;
            RelationsAddress = 0x150;
            TeamAddress = 0x170;
            ContractAddress = 0x19C;
            Clausules = 0x19C;
            DateJoinedCountry = 0x1CC;
            DateJoinedClub = 0x1D4;
            PlayerLength = 0x1FC;
            ContractStartsBy = 0x12911AC;
            LoanContractStartsBy = 0x15395EC;
            FutureContractAddress = 0x1A8;
            DeclaredForNation = 0xD1;
        }

        /// <summary>
        /// PlayerLength, ContractStartsBy, LoanContractStartsBy and InterestedClubs are not
        /// assigned here. They keep the values of whatever ran before.
        /// </summary>
        public static void setFM_11_0_0()
        {
            // Example of the carry-over: if setDefaultValues ran last, PlayerLength stays 0x1FC;
            // if setFM_11_1_0 ran last, it stays 0x244.
            PersonOffsets.setFM_11_0_0();
            CurrentPlayingAbility = 0x114;
            PotentialPlayingAbility = 0x116;
            Harbit1 = 0x120;
            InjuryFromAddress = 0x04;
            BanFromAddress = 0x0C;
            PreferedMoves = 0xA8;
            SkillsAddress = 0xB0;
            InjuryAddress = 0xB8;
            Value = 0xE0;
            AskValue = 0xE4;
            Condition = 0x108;
            Fitness = 0x10A;
            Jadeness = 0x10C;
            HomeReputation = 0x10E;
            CurrentReputation = 0x110;
            WorldReputation = 0x112;
            Ca = 0x114;
            Pa = 0x116;
            Weight = 0x118;
            Height = 0x11A;
            Morale = 0x120;
            DeclaredForNation = 0x10E;
            PersonMemoryAddress = 0x12C;
            ContractId = 0x144;
            RecentPlan = 0x148;
            PlayerNumber = 0x180;
            PersonalityAddress = 0x198;
            RelationsAddress = 0x19C;
            FutureContractAddress = 0x1B4;
            ContractAddress = 0x1C4;
            Clausules = 0x1C4;
            DateJoinedCountry = 0x1E4;
            DateJoinedClub = 0x1EC;
            // This is the only value in which this setter and setFM_11_1_0 differ, 0xD8 here
            // against 0x218 there. Every other field both setters assign gets the same number.
            TeamAddress = 0xD8;
        }

        /// <summary>
        /// This is the only setter that assigns InterestedClubs. No other setter resets it, so once
        /// this has run, the 0x1CC stays through any later layout change.
        /// </summary>
        public static void setFM_11_1_0()
        {
            PersonOffsets.setFM_11_1_0();
            CurrentPlayingAbility = 0x114;
            PotentialPlayingAbility = 0x116;
            Harbit1 = 0x120;
            InjuryFromAddress = 0x04;
            BanFromAddress = 0x0C;
            PreferedMoves = 0xa8;
            SkillsAddress = 0xb0;
            InjuryAddress = 0xb8;
            Value = 0xE0;
            AskValue = 0xe4;
            Condition = 0x108;
            Fitness = 0x10A;
            Jadeness = 0x10C;
            HomeReputation = 0x10E;
            CurrentReputation = 0x110;
            WorldReputation = 0x112;
            Ca = 0x114;
            Pa = 0x116;
            Weight = 0x118;
            Height = 0x11A;
            Morale = 0x120;
            DeclaredForNation = 0x10E;
            PersonMemoryAddress = 0x12C;
            ContractId = 0x144;
            RecentPlan = 0x148;
            PlayerNumber = 0x180;
            PersonalityAddress = 0x198;
            RelationsAddress = 0x19C;
            FutureContractAddress = 0x1B4;
            ContractAddress = 0x1C4;
            Clausules = 0x1C4;
            DateJoinedCountry = 0x1E4;
            DateJoinedClub = 0x1EC;
            TeamAddress = 0x218;
            PlayerLength = 0x244;
            ContractStartsBy = 0x12910B8;
            LoanContractStartsBy = 0x15394F8;
            InterestedClubs = 0x1CC;
        }

        /// <summary>
        /// Compared with setFM_11_1_0, SkillsAddress through Morale sit 0x0C lower (Ca goes from
        /// 0x114 to 0x108), and PlayerNumber through TeamAddress sit 0x40 lower (ContractAddress
        /// goes from 0x1C4 to 0x184). PreferedMoves, DeclaredForNation, PlayerLength and both int
        /// values keep the 11.1.0 numbers, and InterestedClubs is left as is.
        /// </summary>
        public static void setMAC_FM_11_2_1()
        {
            PersonOffsets.setMAC_FM_11_2_1();
            CurrentPlayingAbility = 0x108;
            PotentialPlayingAbility = 0x10A;
            Harbit1 = 0x114;
            InjuryFromAddress = 0x04;
            BanFromAddress = 0x0C;
            PreferedMoves = 0xa8;
            SkillsAddress = 0xa4;
            InjuryAddress = 0xAC;
            Value = 0xd4;
            AskValue = 0xD8;
            Condition = 0xFC;
            Fitness = 0xFE;
            Jadeness = 0x100;
            HomeReputation = 0x102;
            CurrentReputation = 0x104;
            WorldReputation = 0x106;
            Ca = 0x108;
            Pa = 0x10A;
            Weight = 0x10C;
            Height = 0x10E;
            Morale = 0x114;
            DeclaredForNation = 0x10E;
            PersonMemoryAddress = 0x1F4;
            ContractId = 0x108;
            RecentPlan = 0x10C;
            PlayerNumber = 0x140;
            PersonalityAddress = 0x158;
            RelationsAddress = 0x15C;
            FutureContractAddress = 0x174;
            ContractAddress = 0x184;
            Clausules = 0x184;
            DateJoinedCountry = 0x1a4;
            DateJoinedClub = 0x1ac;
            TeamAddress = 0x1d8;
            PlayerLength = 0x244;
            PlayerLength = 0x244;
            ContractStartsBy = 0x12910B8;
            LoanContractStartsBy = 0x15394F8;
        }

        //Shared
        public static short SkillsAddress = 0x08;
        /// <summary>
        /// The initializers equal what setDefaultValues assigns, so before any setter runs the
        /// fields already hold the default layout.
        /// </summary>
        public static short InjuryAddress = 0x10;
        public static short InjuryFromAddress = 0x1C;
        public static short BanFromAddress = 0x28;
        public static short Value = 0x30;
        public static short AskValue = 0x34;
        public static short Condition = 0xA8;
        public static short Fitness = 0xAA;
        public static short Jadeness = 0xAC;
        public static short HomeReputation = 0xAE;
        public static short CurrentReputation = 0xB0;
        public static short WorldReputation = 0xB2;
        public static short Ca = 0xB4;
        public static short CurrentPlayingAbility = 0xB4;
        public static short Pa = 0xB6;
        public static short PotentialPlayingAbility = 0xB6;
        public static short Weight = 0xB8;
        public static short Height = 0xBA;
        public static short Harbit1 = 0xD0;
        public static short Morale = 0xD0;
        public static short DeclaredForNation = 0xD1;
        public static short PreferedMoves = 0xE8;
        public static short PersonMemoryAddress = 0xF4;
        public static short ContractId = 0x10C;
        public static short RecentPlan = 0x110;
        public static short PlayerNumber = 0x148;
        public static short PersonalityAddress = 0x14C;
        public static short RelationsAddress = 0x150;
        public static short TeamAddress = 0x170;
        public static short ContractAddress = 0x19C;
        public static short FutureContractAddress = 0x1A8;

        public static short Clausules = 0x19C;
        public static short DateJoinedCountry = 0x1CC;
        public static short DateJoinedClub = 0x1D4;

        public static short PlayerLength = 0x1FC;

        /// <summary>
        /// Stays zero until setFM_11_1_0 runs, since that is the only setter here that assigns it.
        /// </summary>
        public static short InterestedClubs = 0;

        //Global
        public static int ContractStartsBy = 0x12911AC;
        /// <summary>
        /// These two are int because their values exceed a short's 32767 maximum, while every
        /// player-relative position fits in a short.
        /// </summary>
        public static int LoanContractStartsBy = 0x15395EC;
    }
    //class Player
}
