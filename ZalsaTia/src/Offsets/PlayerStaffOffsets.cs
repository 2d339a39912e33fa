/*
 * Holds player-staff layout positions in public static short fields that five setters overwrite.
 * setFM_12_0_1 and setFM_12_1_0 both hand off to setFM_11_0_0. A setter assigns only the fields it
 * lists, so skipped fields carry over from earlier calls. The initial values match none of the
 * setters' layouts, and many of them are negative.
 */
namespace ZalsaTia.Offsets
{
    public sealed class PlayerStaffOffsets
    {
        /// <summary>
        /// Assigns every field except PersonMemoryAddress, TeamAddress and PreferedMoves, which
        /// keep whatever was there before. AskValue and Value become -1 here, unlike the positive
        /// numbers every other setter gives them.
        /// </summary>
        public static void setDefaultValues()
        {
            AttributesAddress = 0x28;
            AskValue = -1;
            Value = -1;
            Jadeness = 0xC6;
            Condition = 0xC8;
            Fitness = 0xCA;
            HomeReputation = 0xCE;
            CurrentReputation = 0xD0;
            WorldReputation = 0xD2;
            Ca = 0xD4;
            Pa = 0xD6;
            Weight = 0xD8;
            Height = 0xDA;
            Morale = 0xF0;
            CoachAttributesAddress = 0x118;
            Id = 0x170;
            FirstName = 0x188;
            LastName = 0x18C;
            Nickname = 0x190;
            CityOfBirth = 0x198;
            Nationality = 0x1A0;
            PersonalityAddress = 0x1B4;
            DateOfBirth = 0x1C8;
            StaffRolesAddress = 0x1D8;
            ContractAddress = 0x204;
            InternationalCaps = 0x248;
            U21InternationalCaps = 0x249;
            InternationalGoals = 0x24A;
            U21InternationalGoals = 0x24B;
            StaffLength = 0x254;
            RelationsAddress = 0x1B8;

            //Unused on FM9
            Ethnicity = 0;
            HairColour = 0;
            SkinColour = 0;
            DateJoinedCountry = 0;
        }

        /// <summary>
        /// Assigns everything except PersonMemoryAddress. That field keeps the initializer 0x15C,
        /// or 0x174 if setFM_11_0_0 ran earlier.
        /// </summary>
        public static void setFM_10_2_0()
        {
            AttributesAddress = 0x98;
            // In this layout AskValue comes after Value (0xC8 against 0xC4), the reverse of
            // 11.0.0, where AskValue is 0xDC and Value is 0xE0.
            AskValue = 0xC8;
            Value = 0xC4;
            Jadeness = 0xF8;
            Condition = 0xF4;
            Fitness = 0xF6;
            HomeReputation = 0xFA;
            CurrentReputation = 0xFC;
            WorldReputation = 0xFE;
            Ca = 0x100;
            Pa = 0x102;
            Weight = 0x104;
            Height = 0x106;
            Morale = 0x10C;
            CoachAttributesAddress = 0x118;
            Id = 0x170;
            FirstName = 0x1AC;
            LastName = 0x1B0;
            Nickname = 0x1B4;
            CityOfBirth = 0x1BC;
            Nationality = 0x1C0;
            PersonalityAddress = 0x1C4;
            RelationsAddress = 0x1C8;
            InternationalCaps = 0x24C;
            U21InternationalCaps = 0x24D;
            InternationalGoals = 0x24E;
            U21InternationalGoals = 0x24F;
            StaffRolesAddress = 0x240;
            // This is zero here and in setDefaultValues. Only setFM_11_0_0 gives DateJoinedCountry
            // a nonzero position, 0x18.
            DateJoinedCountry = 0;

            ContractAddress = 0x1F0;
            DateOfBirth = 0x194;
            // These three are consecutive bytes: 0x1CC to 0x1CE here and 0x1E8 to 0x1EA in 11.0.0.
            // setDefaultValues sets all three to zero.
            Ethnicity = 0x1CC;
            HairColour = 0x1CD;
            SkinColour = 0x1CE;

            StaffLength = 0x258;

            // Only this setter and setFM_11_0_0 assign these two, so setDefaultValues leaves them
            // at their previous values.
            TeamAddress = 0xC0;
            PreferedMoves = 0x90;
        }

        /// <summary>
        /// Assigns every stored field, PersonMemoryAddress included, so the result does not depend
        /// on earlier calls except through DateJoinedClub.
        /// </summary>
        public static void setFM_11_0_0()
        {
            DateJoinedCountry = 0x18;
            PreferedMoves = 0xA8;
            AttributesAddress = 0xB0;
            AskValue = 0xDC;
            Value = 0xE0;
            TeamAddress = 0x260;
            // Condition through Morale match PlayerOffsets.setFM_11_0_0 exactly (Condition 0x108,
            // Ca 0x114, Morale 0x120), as do PreferedMoves at 0xA8, Value at 0xE0, and
            // AttributesAddress at 0xB0, the player's SkillsAddress. AskValue differs: 0xDC here
            // against 0xE4 for the player.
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
            CoachAttributesAddress = 0x130;
            Id = 0x188;
            DateOfBirth = 0x1AC;
            FirstName = 0x1C8;
            LastName = 0x1CC;
            Nickname = 0x1D0;
            CityOfBirth = 0x1D8;
            Nationality = 0x1DC;
            PersonalityAddress = 0x1E0;
            RelationsAddress = 0x1E4;
            Ethnicity = 0x1E8;
            HairColour = 0x1E9;
            SkinColour = 0x1EA;
            ContractAddress = 0x20C;
            StaffRolesAddress = 0x268;
            InternationalCaps = 0x274;
            U21InternationalCaps = 0x275;
            InternationalGoals = 0x276;
            U21InternationalGoals = 0x277;
            StaffLength = 0x280;
            PersonMemoryAddress = 0x174;
        }

        public static void setFM_12_0_1()
        {
            // No 12.x player-staff layout is known; the latest earlier one (11.0.0) applies.
            setFM_11_0_0();
        }

        public static void setFM_12_1_0()
        {
            // No 12.x player-staff layout is known; the latest earlier one (11.0.0) applies.
            setFM_11_0_0();
        }

        //Shared
        public static short PersonMemoryAddress = 0x15C;
        /// <summary>
        /// setDefaultValues replaces these initial values for all fields but PersonMemoryAddress,
        /// TeamAddress and PreferedMoves.
        /// </summary>
        public static short AttributesAddress = -0x134;
        public static short AskValue = -0x110;
        public static short Value = -0x10C;
        public static short Jadeness = -0x96;
        public static short Condition = -0x94;
        public static short Fitness = -0x92;
        public static short HomeReputation = -0x8E;
        public static short CurrentReputation = -0x8C;
        public static short WorldReputation = -0x8A;
        public static short Ca = -0x88;
        public static short Pa = -0x86;
        public static short Weight = -0x84;
        public static short Height = -0x82;
        public static short Morale = -0x6C;
        public static short CoachAttributesAddress = -0x44;
        public static short Id = 0x14;
        public static short FirstName = 0x2C;
        public static short LastName = 0x30;
        public static short Nickname = 0x34;
        public static short CityOfBirth = 0x3C;
        public static short Nationality = 0x44;
        public static short PersonalityAddress = 0x58;
        public static short DateOfBirth = 0x6C;
        public static short StaffRolesAddress = 0x80;
        public static short ContractAddress = 0xA8;
        /// <summary>
        /// These are four consecutive byte positions in every layout, for example 0x274 to 0x277 in
        /// 11.0.0.
        /// </summary>
        public static short InternationalCaps = 0xEC;
        public static short U21InternationalCaps = 0xED;
        public static short InternationalGoals = 0xEE;
        public static short U21InternationalGoals = 0xEF;
        public static short StaffLength = 0xF8;
        public static short RelationsAddress = 0x1C8;

        //HAS ONE OFFSET ON FM2011
        public static short Ethnicity = 0;
        public static short HairColour = 0;
        public static short SkinColour = 0;
        //------------------------
        public static short DateJoinedCountry = 0;
        /// <summary>
        /// No player-staff offset of its own: the join date is read at the player layout's
        /// offset, so it follows whichever PlayerOffsets setter ran last.
        /// </summary>
        public static short DateJoinedClub { get { return PlayerOffsets.DateJoinedClub; } }
        /// <summary>
        /// PreferedMoves stays zero until setFM_10_2_0 (0x90) or setFM_11_0_0 (0xA8) assigns it.
        /// TeamAddress keeps 0xC0 under 10.2.0 and moves to 0x260 under 11.0.0.
        /// </summary>
        public static short PreferedMoves = 0;
        public static short TeamAddress = 0xC0;
    }
    //class PlayerCoach
}
