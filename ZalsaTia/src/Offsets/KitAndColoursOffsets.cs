/*
 * Holds kit and colour offsets as shared static bytes. setFM_10_2_0 replaces every field,
 * setDefaultValues restores the initial values, and setFM_12_0_1 reuses the 10.2.0 layout.
 */
namespace ZalsaTia.Offsets
{
    public sealed class KitAndColoursOffsets
    {
        public static byte TeamNumber = 10;
        public static byte PlayerType = 11;
        public static byte Foreground = 12;
        public static byte Background = 16;
        public static byte OutlineColor = 20;
        public static byte NumberColor = 24;
        public static byte NumberOutlineColor = 28;
        public static byte KitStyle = 32;
        public static byte KitType = 36;

        public static void setDefaultValues()
        {
            TeamNumber = 10;
            PlayerType = 11;
            Foreground = 12;
            Background = 16;
            OutlineColor = 20;
            NumberColor = 24;
            NumberOutlineColor = 28;
            KitStyle = 32;
            KitType = 36;
        } // setDefaultValues

        public static void setFM_10_2_0()
        {
            // The five colour fields and KitStyle each move 8 earlier (Foreground goes from 12 to
            // 4). TeamNumber and PlayerType move after KitStyle to 34 and 35, and KitType stays at
            // 36.
            Foreground = 4;
            Background = 8;
            OutlineColor = 12;
            NumberColor = 16;
            NumberOutlineColor = 20;
            KitStyle = 24;
            TeamNumber = 34;
            PlayerType = 35;
            KitType = 36;
        } // setFM_10_2_0

        public static void setFM_12_0_1()
        {
            // No 12.x kit layout is known; the latest earlier one (10.2.0) applies.
            setFM_10_2_0();
        } // setFM_12_0_1
    }
}
