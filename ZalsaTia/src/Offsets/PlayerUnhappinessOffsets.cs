/*
 * Holds static byte offsets into a player unhappiness record; all stay 0 until setFM_12_0_1, the
 * only layout given, assigns them.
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

        public static void setFM_12_0_1()
        {
            InitDate = 0x04;
            EndDate = 0x0C;
            Reason = 0x10;
            Type = 0x19;
        }
    }
}
