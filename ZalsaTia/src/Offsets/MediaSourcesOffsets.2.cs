/*
 * Media source offsets fixed by their initializers; both setters are empty and change nothing.
 */
namespace ZalsaTia.Offsets
{
    public sealed class MediaSourcesOffsets
    {
        public static byte ID = 20;
        public static byte Name = 28;
        public static byte URL = 32;

        public static void setDefaultValues()
        {
        } // setDefaultValues

        public static void setFM_10_2_0()
        {
        } // setFM_10_2_0
    }
}
