/*
 * Language record offsets, with Influence and Difficulty in adjacent bytes; the class has no
 * version setters.
 */
namespace ZalsaTia.Offsets
{
    public sealed class LanguageOffsets
    {
        public static byte ID = 20;
        public static byte Name = 28;
        public static byte Influence = 40;
        public static byte Difficulty = 41;
    }
}
