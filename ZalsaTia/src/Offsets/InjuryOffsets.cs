/*
 * Holds injury field offsets as byte values in shared static fields. The setters for 11.1.0 and
 * 12.0.1 each assign all fifteen fields, so switching between them leaves nothing behind from the
 * other.
 */
namespace ZalsaTia.Offsets
{
    public sealed class InjuryOffsets
    {

        public static byte ID = 20;
        public static byte Name = 28;
        public static byte Category = 41;
        public static byte MatchInjuryPercentage = 48;
        public static byte Cause = 49;
        public static byte AgeRule = 50;
        public static byte Season = 51;
        public static byte Contagious = 52;
        public static byte Seriousness = 53;
        public static byte InactiveRatio = 57;
        public static byte OccurrenceRatio = 44;
        public static byte Recurring = 58;
        public static byte MinimumDays = 62;
        /// <summary>
        /// MinimumDays and ExtraDays are two bytes apart in every set: 62 and 64 initially, 48 and
        /// 50 in 11.1.0, 52 and 54 in 12.0.1.
        /// </summary>
        public static byte ExtraDays = 64;
        public static byte Treatment = 56;

        public static void setDefaultValues()
        {

        }

        public static void setFM_11_1_0()
        {
            ID = 20;
            Name = 28;
            Category = 41;
            OccurrenceRatio = 44;
            MatchInjuryPercentage = 48;
            Cause = 65;
            AgeRule = 66;
            Season = 67;
            Contagious = 68;
            Seriousness = 69;
            Treatment = 72;
            InactiveRatio = 73;
            Recurring = 74;
            MinimumDays = 48;
            ExtraDays = 50;
        }

        /// <summary>
        /// Compared with 11.1.0, every field except ID and MatchInjuryPercentage moves up 4 bytes
        /// (Name 28 to 32, Recurring 74 to 78), and MatchInjuryPercentage moves from 48 to 68.
        /// </summary>
        public static void setFM_12_0_1()
        {
            ID = 20;
            Name = 32;
            Category = 45;
            OccurrenceRatio = 48;
            MatchInjuryPercentage = 68;
            Cause = 69;
            AgeRule = 70;
            Season = 71;
            Contagious = 72;
            Seriousness = 73;
            Treatment = 76;
            InactiveRatio = 77;
            Recurring = 78;
            MinimumDays = 52;
            ExtraDays = 54;
        }
    }

    /// <summary>
    /// Offsets into a player's injury entry. No version method changes them, so they are the same
    /// in every build.
    /// </summary>
    public sealed class PlayerInjuryOffsets
    {
        public static byte MinimumDays = 8;
        public static byte ExtraDays = 10;
        public static byte Treatment = 15;
    }
}
