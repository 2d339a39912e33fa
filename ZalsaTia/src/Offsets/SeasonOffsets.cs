/*
 * Byte offsets into a season weather record, each added to an object's memory address to reach one
 * chance byte: wind at 0x2 to 0x6, precipitation at 0x7 to 0xB and temperature at 0xC to 0x12.
 */
namespace ZalsaTia.Offsets
{
    /// <summary>
    /// The fields are static and writable, so reassigning one moves every matching Wind or
    /// Precipitation read and write.
    /// </summary>
    public sealed class SeasonOffsets
    {
        public static byte StartDay = 0x0;

        // Wind offsets
        public static byte Calm = 0x2;
        public static byte Breezy = 0x3;
        public static byte Gusty = 0x4;
        public static byte Strong = 0x5;
        public static byte Gale = 0x6;
        // Precipitation offsets
        public static byte Dry = 0x7;
        public static byte Wet = 0x8;
        public static byte Drizzle = 0x9;
        public static byte Shower = 0xa;
        public static byte DownPour = 0xb;
        // Temperature  offsets
        public static byte Freezing = 0xc;
        public static byte Cold = 0xd;
        public static byte Mild = 0xe;
        public static byte Fine = 0xf;
        public static byte Warm = 0x10;
        public static byte Hot = 0x11;
        public static byte VeryHot = 0x12;        


        public static void setDefaultValues()
        {
        
        }

        public static void setFM_10_2_0()
        {
         
        }
      
    }
}
