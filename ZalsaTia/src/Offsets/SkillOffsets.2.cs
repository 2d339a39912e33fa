/*
 * Fixed byte positions for individual attributes, held in mutable static fields with no setter, so
 * they stay the same for every layout unless other code assigns them. No two fields share a
 * position. The first group lies between 0x35 and 0x6B, and the second fills 0x1C to 0x23 one byte
 * apiece.
 */
namespace ZalsaTia.Offsets
{
    public sealed class SkillOffsets
    {
        /// <summary>
        /// The fields are listed alphabetically, not by position. Sorted by value, Crossing at 0x35
        /// comes first and Concentration at 0x6B last, with Dribbling, Finishing and Heading
        /// following Crossing at 0x36 to 0x38.
        /// </summary>
        public static byte Acceleration = 0x58;
        public static byte AerialAbility = 0x41;
        public static byte Aggression = 0x63;
        public static byte Agility = 0x64;
        public static byte Anticipation = 0x47;
        public static byte Balance = 0x60;
        public static byte Bravery = 0x61;
        public static byte CommandOfArea = 0x42;
        public static byte Communication = 0x43;
        public static byte Composure = 0x6A;
        public static byte Concentration = 0x6B;
        public static byte Consistency = 0x62;
        public static byte Corners = 0x51;
        public static byte Creativity = 0x3F;
        public static byte Crossing = 0x35;
        public static byte Decisions = 0x48;
        public static byte Determination = 0x69;
        public static byte Dirtiness = 0x5F;
        public static byte Dribbling = 0x36;
        public static byte Eccentricity = 0x55;
        public static byte Finishing = 0x37;
        public static byte FirstTouch = 0x4C;
        public static byte Flair = 0x50;
        public static byte Freekicks = 0x59;
        public static byte Handling = 0x40;
        public static byte Heading = 0x38;
        public static byte ImportantMatches = 0x65;
        public static byte Influence = 0x5E;
        public static byte InjuryProness = 0x66;
        public static byte Jumping = 0x5D;
        public static byte Kicking = 0x44;
        public static byte LeftFoot = 0x4E;
        public static byte LongShots = 0x39;
        public static byte Longthrows = 0x54;
        public static byte Marking = 0x3A;
        public static byte NaturalFitness = 0x68;
        public static byte OffTheBall = 0x3B;
        public static byte OneOnOnes = 0x49;
        public static byte Pace = 0x5C;
        public static byte Passing = 0x3C;
        public static byte PenaltyTaking = 0x3D;
        public static byte Positioning = 0x4A;
        public static byte Reflexes = 0x4B;
        public static byte RightFoot = 0x4F;
        public static byte RushingOut = 0x56;
        public static byte Stamina = 0x5B;
        public static byte Strength = 0x5A;
        public static byte Tackling = 0x3E;
        public static byte Teamwork = 0x52;
        public static byte Technique = 0x4D;
        public static byte TendencyToPunch = 0x57;
        public static byte Throwing = 0x45;
        public static byte Versatility = 0x67;
        public static byte Workrate = 0x53;

        /// <summary>
        /// This separate block sits below the first, eight consecutive bytes from 0x1C to 0x23 in
        /// the order listed. StaffSkillOffsets gives the same eight traits, Coach-prefixed, in the
        /// same order at 0x20 to 0x27, four bytes later.
        /// </summary>
        public static byte Adaptability = 0x1C;
        public static byte Ambition = 0x1D;
        public static byte Loyalty = 0x1E;
        public static byte Pressure = 0x1F;
        public static byte Professional = 0x20;
        public static byte Sportmanship = 0x21;
        public static byte Temperament = 0x22;
        public static byte Controversy = 0x23;
    }
}
