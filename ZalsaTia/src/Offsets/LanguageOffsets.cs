/*
 * Static byte offsets of a language's fields; Influence and Difficulty sit in adjacent bytes.
 */
namespace ZalsaTia.Offsets
{
    public sealed class LanguageOffsets
    {
        public LanguageOffsets() { }

        public static byte ID = 0x14;
        public static byte Name = 0x20;
        public static byte Influence = 0x2C;
        public static byte Difficulty = 0x2D;
    }
}
