using System;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;
using ZalsaTia.Enums;
using ZalsaTia.Attributes;
using ZalsaTia.Converters;
using NORVATEC_Core.Managers;

namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// Represents a club's finances.
    /// </summary>
    public class Finances : BaseObject
    {
        #region Constructor
        /// <summary>
        /// Wraps a club's finance record; each property reads or writes live process memory on
        /// every access. Check IsValid before relying on the values.
        /// </summary>
        public Finances(int memoryAddress)
            : base(memoryAddress)
        {
        }
        #endregion
        #region Basic
        /// <summary>
        /// Returns if Club's address finances is valid.
        /// </summary>
        public bool IsValid
        {
            // The first int of the record must equal the version's expected marker. A marker of -1
            // in the version data turns the check off, so every address counts as valid.
            get
            {
                int value = ProcessManager.ReadInt32(MemoryAddress);
                if (value == Global.version.MemoryAddresses.RightFinancesValue || Global.version.MemoryAddresses.RightFinancesValue == -1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Gets or sets the team's club balance.
        /// </summary>
        public int Balance
        {
            // Money is stored in the game's own currency and converted to and from the display
            // currency on each read and write.
            get { return CurrencyConverter.ConvertToUsedCurrency(ProcessManager.ReadInt32(MemoryAddress + FinancialOffsets.Balance), false); }
            set { ProcessManager.WriteInt32(CurrencyConverter.ConvertToGameCurrency(value, false), MemoryAddress + FinancialOffsets.Balance); }
        }

        /// <summary>
        /// Gets or sets the team's remaining transfer budget.
        /// </summary>
        public int RemainingTransferBudget
        {
            get { return CurrencyConverter.ConvertToUsedCurrency(ProcessManager.ReadInt32(MemoryAddress + FinancialOffsets.RemainingTransferBudget), false); }
            set { ProcessManager.WriteInt32(CurrencyConverter.ConvertToGameCurrency(value, false), MemoryAddress + FinancialOffsets.RemainingTransferBudget); }
        }

        /// <summary>
        /// Gets or sets the team's season transfer budget.
        /// </summary>
        public int SeasonTransferBudget
        {
            get { return CurrencyConverter.ConvertToUsedCurrency(ProcessManager.ReadInt32(MemoryAddress + FinancialOffsets.SeasonTransferBudget), false); }
            set { ProcessManager.WriteInt32(CurrencyConverter.ConvertToGameCurrency(value, false), MemoryAddress + FinancialOffsets.SeasonTransferBudget); }
        }

        /// <summary>
        /// Gets or sets if the team's tranfer revenue is available.
        /// </summary>
        public SByte TransferRevenueMadeAvailable
        {
            get { return ProcessManager.ReadSByte(MemoryAddress + FinancialOffsets.TransferRevenueMadeAvailable); }
            set { ProcessManager.WriteSByte(value, MemoryAddress + FinancialOffsets.TransferRevenueMadeAvailable); }
        }

        /// <summary>
        /// Gets or sets the team's wage budget.
        /// </summary>
        public int WageBudget
        {
            get { return CurrencyConverter.ConvertToUsedCurrency(ProcessManager.ReadInt32(MemoryAddress + FinancialOffsets.WageBudget), false); }
            set { ProcessManager.WriteInt32(CurrencyConverter.ConvertToGameCurrency(value, false), MemoryAddress + FinancialOffsets.WageBudget); }
        }

        /// <summary>
        /// Gets the team's used wage budget.
        /// </summary>
        public int WageBudgetUsed
        {
            get { return CurrencyConverter.ConvertToUsedCurrency(ProcessManager.ReadInt32(MemoryAddress + FinancialOffsets.WageBudgetUsed), false); }
        }

        /// <summary>
        /// Gets or sets if is a sugar daddy mode.
        /// </summary>
        public virtual byte SugarDaddy
        {
            get
            {
                byte mode = ProcessManager.ReadByte(MemoryAddress + FinancialOffsets.SugarDaddy);

                return mode;
            }
            set { ProcessManager.WriteByte(value, MemoryAddress + FinancialOffsets.SugarDaddy); }
        }

        /// <summary>
        /// Gets or sets if the start date of the transfer embargo.
        /// </summary>
        public virtual DateTime EmbargoStartDate
        {
            get { return ProcessManager.ReadDateTime(MemoryAddress + FinancialOffsets.EmbargoStartDate); }
            set { ProcessManager.WriteDateTime(value, MemoryAddress + FinancialOffsets.EmbargoStartDate); }
        }

        /// <summary>
        /// Gets or sets the end date of the transfer embargo.
        /// </summary>
        public virtual DateTime EmbargoEndDate
        {
            get { return ProcessManager.ReadDateTime(MemoryAddress + FinancialOffsets.EmbargoEndDate); }
            set { ProcessManager.WriteDateTime(value, MemoryAddress + FinancialOffsets.EmbargoEndDate); }
        }

        /// <summary>
        /// Gets or sets the average match ticket price.
        /// </summary>
        public virtual float AverageMatchTicketPrice
        {
            // Ticket prices are raw floats and skip the currency conversion used for the balance
            // and budgets.
            get { return ProcessManager.ReadFloat(MemoryAddress + FinancialOffsets.AvgMatchTicketPrice); }
            set { ProcessManager.WriteFloat(value, MemoryAddress + FinancialOffsets.AvgMatchTicketPrice); }
        }

        /// <summary>
        /// Gets or sets the average season ticket price.
        /// </summary>
        public virtual float AverageSeasonTicketPrice
        {
            get { return ProcessManager.ReadFloat(MemoryAddress + FinancialOffsets.AvgSeasonTicketPrice); }
            set { ProcessManager.WriteFloat(value, MemoryAddress + FinancialOffsets.AvgSeasonTicketPrice); }
        }

        /// <summary>
        /// Gets or sets the number of season ticker holders.
        /// </summary>
        public virtual int NumberOfSeasonTickerHolders
        {
            // Stored as a raw count, with no currency conversion.
            get { return ProcessManager.ReadInt32(MemoryAddress + FinancialOffsets.NumberOfSeasonTickerHolders); }
            set { ProcessManager.WriteInt32(value, MemoryAddress + FinancialOffsets.NumberOfSeasonTickerHolders); }
        }

        /// <summary>
        /// Gets or sets the level corporate facilities.
        /// </summary>
        public virtual byte CorporateFacilities
        {
            get
            {
                // An offset of -1 means the field is absent for the loaded game version: reads
                // give 0 and writes are dropped.
                if (FinancialOffsets.CorporateFacilities > -1)
                    return ProcessManager.ReadByte(MemoryAddress + FinancialOffsets.CorporateFacilities);
                else
                    return 0;
            }
            set
            {
                if (FinancialOffsets.CorporateFacilities > -1)
                {
                    ProcessManager.WriteByte(value, MemoryAddress + FinancialOffsets.CorporateFacilities);
                }
            }
        }

        #endregion
    }
}
