/*
 * Static offsets of an agreement record's ID and Name.
 */
namespace ZalsaTia.Offsets
{
    public sealed class AgreementOffsets
    {
        public static byte ID = 0x14;
        public static byte Name = 0x1C;
    }
}
