/*
 * Holds byte offsets for season weather fields as mutable statics. Both setter methods have empty
 * bodies, so calling either leaves every field at the initial value shown here.
 */
namespace ZalsaTia.Offsets
{
    public sealed class SeasonOffsets
    {

        public static void setDefaultValues()
        {
        }
        public static void setFM_10_2_0()
        {
        }
        public static byte StartDay = 0;
        /// <summary>
        /// Calm through VeryHot run consecutively from 2 to 18, each one byte after the previous,
        /// while StartDay sits at 0 and offset 1 has no field.
        /// </summary>
        public static byte Calm = 2;
        public static byte Breezy = 3;
        public static byte Gusty = 4;
        public static byte Strong = 5;
        public static byte Gale = 6;
        public static byte Dry = 7;
        public static byte Wet = 8;
        public static byte Drizzle = 9;
        public static byte Shower = 10;
        public static byte DownPour = 11;
        public static byte Freezing = 12;
        public static byte Cold = 13;
        public static byte Mild = 14;
        public static byte Fine = 15;
        public static byte Warm = 16;
        public static byte Hot = 17;
        public static byte VeryHot = 18;
    }
}
