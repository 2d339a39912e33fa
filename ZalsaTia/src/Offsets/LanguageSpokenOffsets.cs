/*
 * Offsets for player, language and value, 4 apart; the class has no version setters.
 */
namespace ZalsaTia.Offsets
{
    public sealed class LanguageSpokenOffsets
    {
        public static byte Player = 0;
        public static byte Language = 4;
        public static byte Value = 8;

    }
}
