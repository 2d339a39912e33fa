/*
 * Byte offsets of the two fields in a language knowledge record.
 */
namespace ZalsaTia.Offsets
{
    public sealed class LanguageKnowledgeOffsets
    {
        public LanguageKnowledgeOffsets() { }

        public static byte Language = 0;
        public static byte Percentage = 4;
    }
}
