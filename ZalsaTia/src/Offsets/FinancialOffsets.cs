/*
 * Holds the offsets of club finance fields, which a version setter overwrites before use. Fields
 * that reach past 0xFF are short, because a byte could not hold a value such as 0x138. The two
 * setters assign the same seventeen fields, so switching between them leaves no field with the
 * other layout's value.
 */
namespace ZalsaTia.Offsets
{
    public sealed class FinancialOffsets
    {        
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
            // The transfer and wage fields sit 8 bytes later than the defaults: 80 becomes 88, 204
            // becomes 212.
            RemainingTransferBudget = 88;
            SeasonTransferBudget = 92;
            TransferRevenueMadeAvailable = 96;
            WageBudget = 212;
            Wage = 196;
            WageBudgetUsed = 220;
            YoungWageBudget = 288;
            CorporateFacilities = 56;
        } // setFM_10_2_0

        public static void setFM_11_0_0()
        {
            // Compared with the defaults, SugarDaddy moves by 4 (52 to 56) and the transfer and
            // wage fields by 12 (80 to 92, 188 to 200, 280 to 292).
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

        public static void setFM_12_0_1()
        {
            Balance = 0x04;
            SugarDaddy = 0x38;
            SugarDaddyIncresesInitialFinances = 0x39;
            CorporateFacilities = 0x3C;
            EmbargoStartDate = 0x44;
            EmbargoEndDate = 0x4C;
            EmbargoAppealDate = 0x54;            
            RemainingTransferBudget = 0x5C;
            SeasonTransferBudget = 0x60;
            TransferRevenueMadeAvailable = 0x64;

            Wage = 0xC8;
            WageBudget = 0xE4;
            WageBudgetUsed = 0xEC;
            AverageMatchTicketPrice = 0x1C;
            AverageSeasonTicketPrice = 0x2C;
            YoungWageBudget = 0x138;
            StadiumRentalPerYear = 0x10;
        }

        public static void setFM_12_1_0()
        {
            // This layout moves most fields: Balance goes from 0x04 to 0x0C, and the embargo dates
            // now sit before the sugar daddy flags. YoungWageBudget also drops below WageBudget.
            Balance = 0x0C;
            StadiumRentalPerYear = 0x18;
            AverageMatchTicketPrice = 0x20;
            AverageSeasonTicketPrice = 0x30;
            SugarDaddy = 0x55;
            SugarDaddyIncresesInitialFinances = 0x56;
            CorporateFacilities = 0x58;
            EmbargoStartDate = 0x40;
            EmbargoEndDate = 0x48;
            EmbargoAppealDate = 0x50;
            RemainingTransferBudget = 0x68;
            SeasonTransferBudget = 0x6C;
            TransferRevenueMadeAvailable = 0x70;

            Wage = 0xD4;
            WageBudget = 0x100;
            WageBudgetUsed = 0x108;
            YoungWageBudget = 0xEC;            
        }

        public static byte Balance = 0x04;
        public static byte EmbargoStartDate = 0x40;
        public static byte EmbargoEndDate = 0x48;
        public static byte SugarDaddy = 0x34;
        public static byte SugarDaddyIncresesInitialFinances = 0x35;
        public static byte RemainingTransferBudget = 0x50;
        public static byte SeasonTransferBudget = 0x54;
        public static byte TransferRevenueMadeAvailable = 0x58;

        public static short WageBudget = 0xCC;
        public static short Wage = 0xBC;
        public static short WageBudgetUsed = 0xD4;
        public static short YoungWageBudget = 0x118;

        /// <summary>
        /// These five start at -1 and get a real offset only once a setter has run. They are short
        /// so that -1 fits.
        /// </summary>
        public static short CorporateFacilities = -1;
        public static short EmbargoAppealDate = -1;
        public static short AverageMatchTicketPrice = -1;
        public static short AverageSeasonTicketPrice = -1;
        public static short StadiumRentalPerYear = -1;
    }
}
