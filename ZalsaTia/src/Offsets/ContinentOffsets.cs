/*
 * Reassignable static offsets into a continent's memory record, covering its names, association,
 * awards, and its country and match lists.
 */
namespace ZalsaTia.Offsets
{
    public class ContinentOffsets
    {
        public static byte AssociationAddress = 0x7C;
        public static byte AssociationName = 0x4C;
        public static byte AssociationShortName = 0x5C;
        public static byte AwardAddress = 0xA8;
        /// <summary>
        /// AwardNumber sits one byte after AwardAddress, while CountryNumber and MatchNumber sit
        /// four bytes after their address fields.
        /// </summary>
        public static byte AwardNumber = 0xA9;
        public static byte ContinentAddress = 0x10;
        public static byte ContinentLength = 0x80;
        public static byte ContinentName = 0x28;
        public static byte ContinentNative = 0x2C;
        public static byte ContinentShortName = 0x24;
        public static byte CountryAddress = 0x64;
        public static byte CountryNumber = 0x68;
        public static byte MatchAddress = 0x4;
        public static byte MatchNumber = 0x8;

        public static void setFM_12_0_1()
        {
            // No 12.x continent layout is known; the initializer values stay.
        }
    }
}
