/*
 * Byte positions for a stadium layout. setFM_11_0_0 overwrites every field, and setFM_12_0_1
 * delegates to it. Against the initializers, ID, Name and Location stay where they are.
 * StadiumCapacity through BuildDate move up by 0x20 (0x68 becomes 0x88), and Extras and
 * PitchCondition move up by 0x24 (0xB6 becomes 0xDA). No setter restores the initial values.
 */
namespace ZalsaTia.Offsets
{
    public sealed class StadiumOffsets
    {
        public static void setFM_11_0_0()
        {
            ID = 0x14;
            Name = 0x1C;
            Location = 0x20;
            StadiumCapacity = 0x88;
            SeatingCapacity = 0x8C;
            UsedCapacity = 0x90;
            ExpansionCapacity = 0x98;
            Length = 0xA0;
            Width = 0xA2;
            // MaxLength, StadiumLength and MaxCapacity share one position in both layouts: 0xA8
            // here and 0x88 initially.
            MaxLength = 0xA8;
            StadiumLength = 0xA8;
            MaxCapacity = 0xA8;
            MaxWidth = 0xAa;
            BuildDate = 0xD0;
            Extras = 0xDA;
            PitchCondition = 0xDC;
        }

        public static void setFM_12_0_1()
        {
            // No 12.x stadium layout is known; the latest earlier one (11.0.0) applies.
            setFM_11_0_0();
        }

        public static byte ID = 0x14;
        public static byte Name = 0x1C;
        public static byte Location = 0x20;
        public static byte StadiumCapacity = 0x68;
        public static byte SeatingCapacity = 0x6C;
        public static byte UsedCapacity = 0x70;
        public static byte ExpansionCapacity = 0x78;
        public static byte Length = 0x80;
        public static byte Width = 0x82;
        public static byte MaxLength = 0x88;
        public static byte MaxWidth = 0x8a;
        public static byte StadiumLength = 0x88;
        public static byte MaxCapacity = 0x88;
        public static byte BuildDate = 0xB0;
        public static byte Extras = 0xB6;
        public static byte PitchCondition = 0xB8;
    }
}
