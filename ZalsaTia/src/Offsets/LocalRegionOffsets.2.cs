/*
 * Local region offsets fixed by their initializers. Both setters are empty, so calling either
 * leaves every value unchanged, such as Population at 52.
 */
namespace ZalsaTia.Offsets
{
    public sealed class LocalRegionOffsets
    {
        public static byte ID = 20;
        public static byte Name = 28;
        public static byte Population = 52;
        public static byte Nation = 44;
        public static byte Language = 48;

        public static void setDefaultValues()
        {
        } // setDefaultValues

        public static void setFM_10_2_0()
        {
        } // setFM_10_2_0
    }
}
