/*
 * Byte offsets of a local region's fields within its object in game memory, kept as assignable
 * static fields.
 */
namespace ZalsaTia.Offsets
{
    public sealed class LocalRegionOffsets
    {
        public static void setDefaultValues()
        {
        }
        public LocalRegionOffsets() { }

        public static byte ID = 0x14;
        public static byte Name = 0x20;
        public static byte Population = 0x38;
        public static byte Nation = 0x30;
        public static byte Language = 0x34;
    }
}
