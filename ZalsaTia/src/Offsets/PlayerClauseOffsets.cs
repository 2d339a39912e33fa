/*
 * Keeps byte-sized clause positions in public static fields that a version setter overwrites, plus
 * three int values that no setter touches. setDefaultValues and setFM_10_2_0 are empty and leave
 * the initializers in place. setFM_11_0_0 assigns the same numbers as the initializers, and
 * setFM_12_0_1 reuses it.
 */
namespace ZalsaTia.Offsets
{
    public sealed class PlayerClauseOffsets
    {
        public static void setDefaultValues()
        {
        }

        public static void setFM_10_2_0()
        {
        }

        public static void setFM_11_0_0()
        {
            PlayerUID = 0x04;
            App_ClubAddress = 0x08;
            App_ValueAddress = 0x0C;

            TotalLeagueAppAddress = 0x10;
            LeagueAppAddress = 0x11;
            IsInternationalAppsAddress = 0x12;
            PercentageAddress = 0x15;

            // The buy-back pair reverses the appearance pair's positions: the club is at 0x0C and
            // the value at 0x08.
            BuyBack_ClubAddress = 0x0C;
            BuyBack_ValueAddress = 0x08;
        }

        public static void setFM_12_0_1()
        {
            // No 12.x clause layout is known; the latest earlier one (11.0.0) applies.
            setFM_11_0_0();
        }

        //Shared
        public static byte PlayerUID = 0x04;
        //Address of Appearence or Victory
        public static byte App_ClubAddress = 0x08;
        public static byte App_ValueAddress = 0x0C;

        public static byte TotalLeagueAppAddress = 0x10;
        public static byte LeagueAppAddress = 0x11;
        public static byte IsInternationalAppsAddress = 0x12;
        public static byte PercentageAddress = 0x15;

        public static byte BuyBack_ClubAddress = 0x0C;
        public static byte BuyBack_ValueAddress = 0x08;

        /// <summary>
        /// These are int rather than byte. No setter assigns them, so they stay fixed whichever
        /// layout is chosen.
        /// </summary>
        public static int flagAppearenceMoney = 0x01BD040C;
        public static int flagPlayerBuyBack = 0x01BD03C4;
        public static int flagSellOnClause = 0x01B39894;

    }
}
