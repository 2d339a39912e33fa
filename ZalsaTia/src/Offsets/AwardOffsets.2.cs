/*
 * Static offsets into an award record for its names, ID, continent, competition and country.
 */
namespace ZalsaTia.Offsets
{
    public sealed class AwardOffsets
    {
        public static byte ShortName = 0x44;
        public static byte Name = 0x1C;
        public static byte ID = 0x14;
        public static byte Continent = 0x28;
        public static byte Competition = 0x2C;
        public static byte Country = 0x1;
    }
}
