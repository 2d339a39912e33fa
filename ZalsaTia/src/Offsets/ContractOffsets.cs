/*
 * Holds the byte offsets of fields inside a contract record in game memory. They are static fields
 * that a version setter overwrites in place before any reads or writes use them. setDefaultValues
 * puts back the starting layout. setFM_12_0_1 and setMAC_FM_12_0_1 load the Windows and Mac
 * layouts of that version, and each also switches the player unhappiness table so the two stay in
 * step. A field that a setter does not assign keeps its earlier value.
 */
namespace ZalsaTia.Offsets
{
    public sealed class ContractOffsets
    {
        /// <summary>
        /// Resets the core fields to the same values as their initializers. The bonus offsets,
        /// BonusValue and BonusType stay as the last setter left them.
        /// </summary>
        public static void setDefaultValues()
        {
            PersonPointer = 0x04;
            ClubPointer = 0x08;
            Wages = 0x0C;
            ContractStarted = 0x14;
            ContractExpires = 0x1C;
            TeamStatus = 0x2A;
            Unhappy = 0x30;
            TransferStatus = 0x38;
            Happiness = 0x39;
            SquadNumber = 0x3A;
            ContractType = 0x42;
            AgreedPrice = 0x44;
            JobType = 0x4D;
            Clausules = 0x60;
        }

        public static void setFM_12_0_1()
        {
            // Switched first, so one call to this method also gives the caller the matching
            // unhappiness layout for this version.
            PlayerUnhappinessOffsets.setFM_12_0_1();

            PersonPointer = 0x04;
            ClubPointer = 0x08;
            Wages = 0x0C;
            ContractStarted = 0x18;
            ContractExpires = 0x20;
            TeamStatus = 0x2E;
            TransferStatus = 0x30;
            Happiness = 0x31;
            SquadNumber = 0x32;
            Unhappy = 0x3C;
            Clausules = 0x50;
            AgreedPrice = 0x54;
            AppearanceBonus = 0x54;
            Bonus = 0x64;
            GoalBonus = 0x58;
            CleanSheetBonus = 0x5C;

            ContractType = 0x82;
            JobType = 0x86;
        }

        public static void setMAC_FM_12_0_1()
        {
            PlayerUnhappinessOffsets.setFM_12_0_1();

            PersonPointer = 0x04;
            ClubPointer = 0x08;
            Wages = 0x0C;
            ContractStarted = 0x18;
            ContractExpires = 0x20;
            TeamStatus = 0x2E;
            TransferStatus = 0x30;
            Happiness = 0x31;
            SquadNumber = 0x32;
            Unhappy = 0x3C;
            Clausules = 0x48;
            AgreedPrice = 0x4C;
            AppearanceBonus = 0x54;
            GoalBonus = 0x58;
            CleanSheetBonus = 0x5C;
            Bonus = 0x54;

            ContractType = 0x6E;
            JobType = 0x72;
        }

        public static void setFM_10_2_0()
        {
            PersonPointer = 16;
            ClubPointer = 20;
            Wages = 24;
            ContractStarted = 32;
            ContractExpiresDays = 40;
            ContractExpiresYear = 42;
            TeamStatus = 54;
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
            // Selecting this version also switches the unhappiness table, so callers need not
            // select it separately.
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

        /// <summary>
        /// Each value is added to a contract's base address, so with a contract at 0x1000 Wages
        /// lies at 0x100C. The byte type limits every offset here to 0..255.
        /// </summary>
        public static byte PersonPointer = 0x04;
        public static byte ClubPointer = 0x08;
        public static byte Wages = 0x0C;
        public static byte ContractStarted = 0x14;
        public static byte ContractExpires = 0x1C;
        // Only setFM_10_2_0 and setFM_11_0_0 assign these two.
        public static byte ContractExpiresDays = 28;
        public static byte ContractExpiresYear = 30;
        public static byte TeamStatus = 0x2A;
        public static byte Unhappy = 0x30;
        public static byte TransferStatus = 0x38;
        public static byte Happiness = 0x39;
        public static byte SquadNumber = 0x3A;
        public static byte ContractType = 0x42;
        public static byte AgreedPrice = 0x44;
        public static byte JobType = 0x4D;

        public static byte AppearanceBonus = 0x50;
        public static byte GoalBonus = 0x54;
        public static byte CleanSheetBonus = 0x58;
        /// <summary>
        /// No setter in this class assigns these two, so they keep their initializer values.
        /// </summary>
        public static byte BonusValue = 0x04;
        public static byte BonusType = 0x08;
        public static byte Bonus = 0x50;
        public static byte Clausules = 0x60;                     
    }
}
