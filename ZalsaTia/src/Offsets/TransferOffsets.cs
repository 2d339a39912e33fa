/*
 * Holds offsets into transfer records: short fields locate entries of a transfer-info record and a
 * transfer-date record, and byte fields locate clause values. setFM_11_0_0 has an empty body, so
 * the initial values stand unless code assigns the public statics directly.
 */
namespace ZalsaTia.Offsets
{
    public sealed class TransferOffsets
    {
        public static void setFM_11_0_0()
        {
        }

        /// <summary>
        /// Transfer-info fields sit at multiples of four, from Player at 4 up to Status at 40,
        /// except TransferType at 66, which is typed byte.
        /// </summary>
        public static short TransferInfo_Player = 4;
        public static short TransferInfo_SellerTeam = 16;
        public static short TransferInfo_BuyerTeam = 8;
        public static short TransferInfo_BuyerTeam2 = 12;
        public static short TransferInfo_Value = 24;
        public static short TransferInfo_Status = 40;
        public static byte TransferInfo_TransferType = 66;

        public static short TransferDate_Player = 12;
        public static short TransferDate_Date = 4;

        /// <summary>
        /// Every clause offset is below 256, so byte is wide enough. Most pair a value with a count
        /// four bytes apart, such as AfterLeagueAppearancesValue at 112 and AfterLeagueAppearances
        /// at 116, but MonthlyInstallments at 144 comes before its value at 148.
        /// </summary>
        public static byte ArrangeFriendly = 161;
        public static byte PercentageProfitNextSale = 153;
        public static byte BuyBackPrice = 156;
        public static byte MonthlyInstallmentsValue = 148;
        public static byte MonthlyInstallments = 144;
        public static byte AfterLeagueAppearancesValue = 112;
        public static byte AfterLeagueAppearances = 116;
        public static byte PerLeagueAppearancesValue = 128;
        public static byte PerLeagueAppearances = 132;
        public static byte AfterInternationalAppearancesValue = 120;
        public static byte AfterInternationalAppearances = 124;
        public static byte MinimumLeagueGoalsValue = 136;
        public static byte MinimumLeagueGoals = 140;
    }
}
