/*
 * Holds four byte positions, all zero until setFM_11_0_0, the only setter, assigns them.
 */
using System;

namespace ZalsaTia.Offsets
{
    public class PlayerUnhappinessOffsets
    {
        public static byte InitDate;
        public static byte EndDate;
        public static byte Reason;
        public static byte Type;

        public static void setFM_11_0_0()
        {
            InitDate = 0x04;
            EndDate = 0x0C;
            Reason = 0x010;
            Type = 0x019;
        }
    }
}
