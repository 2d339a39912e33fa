/*
 * Holds two knowledge offsets as shared static bytes. setFM_10_2_0 moves Country from 0 to 8 and
 * leaves Value at 24, and setDefaultValues puts Country back.
 */
namespace ZalsaTia.Offsets
{
    public sealed class KnowledgeOffsets
    {
        public static byte Country = 0;
        public static byte Value = 24;

        public static void setDefaultValues()
        {
            Country = 0;
            Value = 24;
        } // setDefaultValues

        public static void setFM_10_2_0()
        {
            Country = 8;
            Value = 24;
        } // setFM_10_2_0
    }
}
