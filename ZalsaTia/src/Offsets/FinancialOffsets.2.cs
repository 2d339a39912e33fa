/*
 * Keeps the club finance offsets in static fields that the version setters overwrite in place, so
 * the last setter called decides every later read. Offsets past 255, such as
 * NumberOfSeasonTickerHolders at 264, need Int16 instead of byte. CorporateFacilities starts at -1
 * and gets an offset only from setFM_10_2_0 or setFM_11_0_0.
 */
using System;

namespace ZalsaTia.Offsets
{
    public sealed class FinancialOffsets
    {
        public static byte Balance = 4;
        public static byte EmbargoStartDate = 64;
        public static byte EmbargoEndDate = 72;
        public static byte SugarDaddy = 52;
        public static byte SugarDaddyIncresesInitialFinances = 53;
        public static byte RemainingTransferBudget = 80;
        public static byte SeasonTransferBudget = 84;
        public static byte TransferRevenueMadeAvailable = 88;
        public static byte WageBudget = 204;
        public static byte Wage = 188;
        public static byte WageBudgetUsed = 212;
        public static byte AvgMatchTicketPrice = 24;
        public static byte AvgSeasonTicketPrice = 40;
        public static Int16 NumberOfSeasonTickerHolders = 264;
        public static Int16 YoungWageBudget = 280;
        public static Int16 CorporateFacilities = -1;

        /// <summary>
        /// Resets only the twelve fields listed here. CorporateFacilities, the two ticket prices
        /// and NumberOfSeasonTickerHolders keep whatever they had, so calling this after
        /// setFM_11_0_0 leaves CorporateFacilities at 60.
        /// </summary>
        public static void setDefaultValues()
        {
            Balance = 4;
            EmbargoStartDate = 64;
            EmbargoEndDate = 72;
            SugarDaddy = 52;
            SugarDaddyIncresesInitialFinances = 53;
            RemainingTransferBudget = 80;
            SeasonTransferBudget = 84;
            TransferRevenueMadeAvailable = 88;
            WageBudget = 204;
            Wage = 188;
            WageBudgetUsed = 212;
            YoungWageBudget = 280;
        } // setDefaultValues

        public static void setFM_10_2_0()
        {
            Balance = 4;
            EmbargoStartDate = 64;
            EmbargoEndDate = 72;
            SugarDaddy = 52;
            SugarDaddyIncresesInitialFinances = 53;
            RemainingTransferBudget = 88;
            SeasonTransferBudget = 92;
            TransferRevenueMadeAvailable = 96;
            WageBudget = 212;
            Wage = 196;
            WageBudgetUsed = 220;
            YoungWageBudget = 288;
            CorporateFacilities = 56;
        } // setFM_10_2_0

        /// <summary>
        /// Every field but Balance moves 4 further than in the 10.2.0 layout: for example,
        /// RemainingTransferBudget goes from 88 to 92 and YoungWageBudget from 288 to 292.
        /// </summary>
        public static void setFM_11_0_0()
        {
            Balance = 4;
            SugarDaddy = 56;
            SugarDaddyIncresesInitialFinances = 57;
            CorporateFacilities = 60;
            EmbargoStartDate = 68;
            EmbargoEndDate = 76;
            RemainingTransferBudget = 92;
            SeasonTransferBudget = 96;
            TransferRevenueMadeAvailable = 100;
            Wage = 200;
            WageBudget = 216;
            WageBudgetUsed = 224;
            YoungWageBudget = 292;
        } // setFM_11_0_0
    }
}
