/*
 * Offsets for language and percentage, fixed at 0 and 4; the class has no version setters.
 */
namespace ZalsaTia.Offsets
{
    public sealed class LanguageKnowledgeOffsets
    {
        public static byte Language = 0;
        public static byte Percentage = 4;
    }
}
