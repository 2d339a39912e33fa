/*
 * Holds the contract field offsets as mutable static bytes shared by the whole program, so every
 * reader sees the table installed by the last setter call. The initializers and setDefaultValues
 * give one layout, and setFM_10_2_0 and setFM_11_0_0 overwrite the same fields with other layouts.
 * setFM_11_0_0 first switches PlayerUnhappinessOffsets to its own 11.0.0 table, so the two classes
 * change together.
 */
namespace ZalsaTia.Offsets
{
    public sealed class ContractOffsets
    {
        /// <summary>
        /// Each field is typed byte, so every offset here must fit in 0 to 255.
        /// </summary>
        public static byte PersonPointer = 4;
        public static byte ClubPointer = 8;
        public static byte Wages = 12;
        public static byte ContractStarted = 20;
        public static byte ContractExpiresDays = 28;
        public static byte ContractExpiresYear = 30;
        public static byte TeamStatus = 42;
        public static byte Unhappy = 48;
        public static byte TransferStatus = 56;
        public static byte Happiness = 57;
        public static byte SquadNumber = 58;
        public static byte ContractType = 66;
        public static byte AgreedPrice = 68;
        public static byte JobType = 77;
        public static byte AppearanceBonus = 80;
        public static byte GoalBonus = 84;
        public static byte CleanSheetBonus = 88;
        public static byte BonusValue = 4;
        public static byte BonusType = 8;
        public static byte Bonus = 80;
        public static byte Clausules = 96;

        /// <summary>
        /// Resets the shared fields except AppearanceBonus, GoalBonus, CleanSheetBonus, Bonus,
        /// BonusValue and BonusType, which keep what they last held; setFM_11_0_0 writes the same
        /// numbers into them as their initializers.
        /// </summary>
        public static void setDefaultValues()
        {
            PersonPointer = 4;
            ClubPointer = 8;
            Wages = 12;
            ContractStarted = 20;
            ContractExpiresDays = 28;
            ContractExpiresYear = 30;
            TeamStatus = 42;
            Unhappy = 48;
            TransferStatus = 56;
            Happiness = 57;
            SquadNumber = 58;
            ContractType = 66;
            AgreedPrice = 68;
            JobType = 77;
            Clausules = 96;
        } // setDefaultValues

        public static void setFM_10_2_0()
        {
            PersonPointer = 16;
            ClubPointer = 20;
            Wages = 24;
            ContractStarted = 32;
            ContractExpiresDays = 40;
            ContractExpiresYear = 42;
            TeamStatus = 54;
            // Unhappy moves ahead of the transfer fields here: 8 instead of 48, while
            // TransferStatus, Happiness and SquadNumber stay at 56, 57 and 58.
            Unhappy = 8;
            TransferStatus = 56;
            Happiness = 57;
            SquadNumber = 58;
            ContractType = 90;
            AgreedPrice = 68;
            JobType = 94;
            Clausules = 64;
        } // setFM_10_2_0

        public static void setFM_11_0_0()
        {
            PlayerUnhappinessOffsets.setFM_11_0_0();

            PersonPointer = 4;
            ClubPointer = 8;
            Wages = 12;
            ContractStarted = 20;
            ContractExpiresDays = 28;
            ContractExpiresYear = 30;
            TeamStatus = 42;
            Unhappy = 60;
            TransferStatus = 44;
            Happiness = 45;
            SquadNumber = 46;
            ContractType = 98;
            AgreedPrice = 76;
            JobType = 102;
            AppearanceBonus = 80;
            Bonus = 80;
            GoalBonus = 84;
            CleanSheetBonus = 88;
            Clausules = 72;
            BonusValue = 4;
            BonusType = 8;
        } // setFM_11_0_0
    }
}
