/*
 * Holds field offsets within an agreement record. setFM_12_0_1 moves Name from 0x1C to 0x20 and
 * must run before any name is read.
 */
namespace ZalsaTia.Offsets
{
    public sealed class AgreementOffsets
    {
        public static byte ID = 0x14;
        public static byte Name = 0x1C;

        public static void setFM_12_0_1()
        {
            Name = 0x20;
        }
    }
}
