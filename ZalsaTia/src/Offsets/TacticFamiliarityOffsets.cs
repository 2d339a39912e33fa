/*
 * Offsets of eight tactic familiarity fields, all 0 until setFM_11_0_0 assigns them.
 */
namespace ZalsaTia.Offsets
{
    public sealed class TacticFamiliarityOffsets
    {
        public static byte Formation;
        public static byte Mentality;
        public static byte PassingStyle;
        public static byte CreativeFreedom;
        public static byte ClosingDown;
        public static byte Marking;
        public static byte Tempo;
        public static byte Width;        

        /// <summary>
        /// Places the fields 4 bytes apart in declaration order, from Formation at 0x0 to Width at
        /// 0x1C.
        /// </summary>
        public static void setFM_11_0_0()
        {
            Formation = 0x0;
            Mentality = 0x4;
            PassingStyle = 0x8;
            CreativeFreedom = 0xC;
            ClosingDown = 0x10;
            Marking = 0x14;
            Tempo = 0x18;
            Width = 0x1C;
        }
    }
}
