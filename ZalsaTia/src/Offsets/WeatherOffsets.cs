/*
 * Holds static byte offsets of weather fields, shared by every reader. setFM_12_0_1 keeps ID and
 * moves Name and the four season fields 4 bytes later.
 */
namespace ZalsaTia.Offsets
{
    public sealed class WeatherOffsets
    {
        public static byte ID = 0x14;

        public static byte Name = 0x1C;
        public static byte Spring = 0x20;
        public static byte Summer = 0x34;
        public static byte Autumn = 0x48;
        /// <summary>
        /// The season fields sit 0x14 (20) bytes apart, so Spring at 0x20 puts Winter at 0x20 +
        /// 3·0x14 = 0x5C.
        /// </summary>
        public static byte Winter = 0x5C;

        public static void setDefaultValues()
        {
        }

        public static void setFM_12_0_1()
        {
            WeatherOffsets.ID = 0x14;

            WeatherOffsets.Name = 0x20;
            WeatherOffsets.Spring = 0x24;
            WeatherOffsets.Summer = 0x38;
            WeatherOffsets.Autumn = 0x4C;
            WeatherOffsets.Winter = 0x60;
        }

    }

}
