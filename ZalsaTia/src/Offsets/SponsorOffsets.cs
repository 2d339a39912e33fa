/*
 * Byte positions for a sponsor layout. setDefaultValues restores the initializers (Value 8,
 * StartDate 16, EndDate 24), while setFM_10_2_0 moves Value after the two dates (StartDate 8,
 * EndDate 16, Value 24). Type stays 30 in both.
 */
using System;

namespace ZalsaTia.Offsets
{
    public sealed class SponsorOffsets
    {
        public static void setDefaultValues()
        {
            Value = 8;
            StartDate = 16;
            EndDate = 24;
            Type = 30;
        }
        public static void setFM_10_2_0()
        {
            Value = 24;
            StartDate = 8;
            EndDate = 16;
            Type = 30;
        }

        public static byte Value = 0x08;
        public static byte StartDate = 0x10;
        public static byte EndDate = 0x18;
        public static byte Type = 0x1E;
    }
}
