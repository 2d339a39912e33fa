/*
 * Holds byte offsets into a weather record as mutable statics; both setter methods are empty, so
 * they leave these values unchanged.
 */
namespace ZalsaTia.Offsets
{
    public sealed class WeatherOffsets
    {

        public static void setDefaultValues()
        {
        }

        public static void setFM_10_2_0()
        {
        }

        public static byte ID = 20;
        public static byte Name = 28;
        /// <summary>
        /// Season blocks are exactly 20 bytes apart: Spring 32, Summer 52, Autumn 72, Winter 92.
        /// </summary>
        public static byte Spring = 32;
        public static byte Summer = 52;
        public static byte Autumn = 72;
        public static byte Winter = 92;
    }
}
