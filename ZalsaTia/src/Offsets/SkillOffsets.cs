/*
 * Holds each player skill's offset as a one-byte value in shared static fields, with a single
 * setter that switches all of them to the 12.0.1 layout. Every skill has its own distinct offset.
 * The playing skills form one run, and Adaptability to Controversy form a separate run lower down.
 */
namespace ZalsaTia.Offsets
{
    public sealed class SkillOffsets
    {
        /// <summary>
        /// Initial layout: the playing skills fill 53 to 69 and 71 to 107, with 70 unused. For
        /// example, Crossing is 53, Throwing 69, Anticipation 71 and Concentration 107.
        /// </summary>
        public static byte Acceleration = 88;
        public static byte AerialAbility = 65;
        public static byte Aggression = 99;
        public static byte Agility = 100;
        public static byte Anticipation = 71;
        public static byte Balance = 96;
        public static byte Bravery = 97;
        public static byte CommandOfArea = 66;
        public static byte Communication = 67;
        public static byte Composure = 106;
        public static byte Concentration = 107;
        public static byte Consistency = 98;
        public static byte Corners = 81;
        public static byte Creativity = 63;
        public static byte Crossing = 53;
        public static byte Decisions = 72;
        public static byte Determination = 105;
        public static byte Dirtiness = 95;
        public static byte Dribbling = 54;
        public static byte Eccentricity = 85;
        public static byte Finishing = 55;
        public static byte FirstTouch = 76;
        public static byte Flair = 80;
        public static byte Freekicks = 89;
        public static byte Handling = 64;
        public static byte Heading = 56;
        public static byte ImportantMatches = 101;
        public static byte Influence = 94;
        public static byte InjuryProness = 102;
        public static byte Jumping = 93;
        public static byte Kicking = 68;
        public static byte LeftFoot = 78;
        public static byte LongShots = 57;
        public static byte Longthrows = 84;
        public static byte Marking = 58;
        public static byte NaturalFitness = 104;
        public static byte OffTheBall = 59;
        public static byte OneOnOnes = 73;
        public static byte Pace = 92;
        public static byte Passing = 60;
        public static byte PenaltyTaking = 61;
        public static byte Positioning = 74;
        public static byte Reflexes = 75;
        public static byte RightFoot = 79;
        public static byte RushingOut = 86;
        public static byte Stamina = 91;
        public static byte Strength = 90;
        public static byte Tackling = 62;
        public static byte Teamwork = 82;
        public static byte Technique = 77;
        public static byte TendencyToPunch = 87;
        public static byte Throwing = 69;
        public static byte Versatility = 103;
        public static byte Workrate = 83;
        /// <summary>
        /// Adaptability to Controversy take the eight consecutive offsets 28 to 35, in declaration
        /// order.
        /// </summary>
        public static byte Adaptability = 28;
        public static byte Ambition = 29;
        public static byte Loyalty = 30;
        public static byte Pressure = 31;
        public static byte Professional = 32;
        public static byte Sportmanship = 33;
        public static byte Temperament = 34;
        public static byte Controversy = 35;

        /// <summary>
        /// Assigns every field in the class, so a second call changes nothing. The playing skills
        /// keep their relative order but close the gap at 70. Those up to Throwing move down 6
        /// (Crossing 53 to 47), and those from Anticipation on move down 7 (Anticipation 71 to 64,
        /// Concentration 107 to 100). The result is one unbroken run from 47 to 100.
        /// </summary>
        public static void setFM_12_0_1()
        {
            Crossing = 47;
            Dribbling = 48;
            Finishing = 49;
            Heading = 50;
            LongShots = 51;
            Marking = 52;
            OffTheBall = 53;
            Passing = 54;
            PenaltyTaking = 55;
            Tackling = 56;
            Creativity = 57;
            Handling = 58;
            AerialAbility = 59;
            CommandOfArea = 60;
            Communication = 61;
            Kicking = 62;
            Throwing = 63;
            Anticipation = 64;
            Decisions = 65;
            OneOnOnes = 66;
            Positioning = 67;
            Reflexes = 68;
            FirstTouch = 69;
            Technique = 70;
            LeftFoot = 71;
            RightFoot = 72;
            Flair = 73;
            Corners = 74;
            Teamwork = 75;
            Workrate = 76;
            Longthrows = 77;
            Eccentricity = 78;
            RushingOut = 79;
            TendencyToPunch = 80;
            Acceleration = 81;
            Freekicks = 82;
            Strength = 83;
            Stamina = 84;
            Pace = 85;
            Jumping = 86;
            Influence = 87;
            Dirtiness = 88;
            Balance = 89;
            Bravery = 90;
            Consistency = 91;
            Aggression = 92;
            Agility = 93;
            ImportantMatches = 94;
            InjuryProness = 95;
            Versatility = 96;
            NaturalFitness = 97;
            Determination = 98;
            Composure = 99;
            Concentration = 100;
            // The eight from Adaptability instead move up 4, to 32 through 39.
            Adaptability = 32;
            Ambition = 33;
            Loyalty = 34;
            Pressure = 35;
            Professional = 36;
            Sportmanship = 37;
            Temperament = 38;
            Controversy = 39;
        }
    }
}
