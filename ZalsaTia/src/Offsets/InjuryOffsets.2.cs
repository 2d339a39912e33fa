/*
 * Keeps injury record offsets in InjuryOffsets, whose setFM_11_1_0 moves most fields. Separate
 * fixed offsets live in PlayerInjuryOffsets, which has no setter.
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
        public static byte ExtraDays = 64;
        public static byte Treatment = 56;

        /// <summary>
        /// This method is empty, so it does not undo setFM_11_1_0; the initial layout exists only
        /// through the field initializers.
        /// </summary>
        public static void setDefaultValues()
        {
        } // setDefaultValues

        public static void setFM_11_1_0()
        {
            ID = 20;
            Name = 28;
            Category = 41;
            OccurrenceRatio = 44;
            MatchInjuryPercentage = 48;
            // The block from Cause to Recurring moves 16 further on (49 to 65, 58 to 74).
            // MinimumDays and ExtraDays move earlier, to 48 and 50.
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
    }

    public sealed class PlayerInjuryOffsets
    {
        public static byte MinimumDays = 8;
        public static byte ExtraDays = 10;
        public static byte Treatment = 15;
    }
}
