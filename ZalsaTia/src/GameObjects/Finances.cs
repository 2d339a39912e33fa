/*
 * Wraps a club's finance block in game memory. The first int of the block acts as a marker:
 * getFlag returns it, and IsValid compares it with the value expected for the current game
 * version, so callers can check an address before using its fields. Int money fields go through
 * CurrencyConverter, converting to the user's currency on read and back on write. Ticket prices,
 * stadium rental and the byte and date fields are passed through as stored.
 */
using System;
using ZalsaTia.Converters;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;
using NORVATEC_Core.Helpers;

namespace ZalsaTia.GameObjects
{
    public class Finances : BaseObject
    {
        public Finances(int memoryAddress) : base(memoryAddress)
        {
        }

        /// <summary>
        /// Reads offset 0 of the block, the same int that IsValid checks.
        /// </summary>
        public int getFlag()
        {
            int value = ProcessManager.ReadInt32(MemoryAddress);
            return value;
        }

        /// <summary>
        /// True when the marker equals RightFinancesValue. A configured value of -1 turns the check
        /// off, so every address passes. For example, with RightFinancesValue 7, a block starting
        /// with 7 is valid and one starting with 3 is not.
        /// </summary>
        public bool IsValid
        {
            get
            {
                int value = ProcessManager.ReadInt32(MemoryAddress);
                if (value == Global.version.MemoryAddresses.RightFinancesValue || Global.version.MemoryAddresses.RightFinancesValue == -1)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Gets or sets a balance of a club
        /// </summary>
        public int Balance
        {
            get
            {
                int value = CurrencyConverter.ConvertToUsedCurrency(ProcessManager.ReadInt32(MemoryAddress + FinancialOffsets.Balance), false);
                return value;
            }
            set
            {
                int val = -1;
                // Conversion runs before the write, so memory keeps the game's own currency units.
                val = CurrencyConverter.ConvertToGameCurrency(value, false);

                ProcessManager.WriteInt32(val,
                    MemoryAddress + FinancialOffsets.Balance);
            }
        }
        /// <summary>
        /// Gets or sets a remaining transfer budget of a club
        /// </summary>
        [InternationalizedName("TransferBudgetRemain")]
        public int RemainingTransferBudget
        {
            get
            {
                // Remaining and season budgets are separate fields; writing one does not change
                // the other.
                int value = CurrencyConverter.ConvertToUsedCurrency(ProcessManager.ReadInt32(MemoryAddress + FinancialOffsets.RemainingTransferBudget), false);
                return value;

            }
            set
            {
                int val = -1;
                val = CurrencyConverter.ConvertToGameCurrency(value, false);
                ProcessManager.WriteInt32(val,
                    MemoryAddress + FinancialOffsets.RemainingTransferBudget);
            }
        }
        /// <summary>
        /// Gets or sets a season transfer budget of a club
        /// </summary>
        [InternationalizedName("TransferBudgetSeason")]
        public int SeasonTransferBudget
        {
            get
            {
                int value = CurrencyConverter.ConvertToUsedCurrency(ProcessManager.ReadInt32(MemoryAddress + FinancialOffsets.SeasonTransferBudget), false);

                return value;
            }
            set
            {
                int val = -1;
                val = CurrencyConverter.ConvertToGameCurrency(value, false);

                ProcessManager.WriteInt32(val, MemoryAddress + FinancialOffsets.SeasonTransferBudget);
            }
        }
        /// <summary>
        /// Zdolnosc transferowa przekazywana na klub
        /// </summary>
        [InternationalizedName("PercentageAvaiable")]
        public sbyte TransferRevenueMadeAvailable
        {
            // A signed byte with no conversion, so a stored value above 127 reads as negative.
            get
            {
                sbyte value = ProcessManager.ReadSByte(MemoryAddress + FinancialOffsets.TransferRevenueMadeAvailable);
                return value;
            }
            set
            {
                ProcessManager.WriteSByte(value,
                    MemoryAddress + FinancialOffsets.TransferRevenueMadeAvailable);
            }
        }
        /// <summary>
        /// The wage budget follows the same pattern as Balance: convert on read, convert back on
        /// write.
        /// </summary>
        public int WageBudget
        {
            get
            {
                int value = CurrencyConverter.ConvertToUsedCurrency(ProcessManager.ReadInt32(MemoryAddress + FinancialOffsets.WageBudget), false);

                return value;
            }
            set
            {
                int val = -1;
                val = CurrencyConverter.ConvertToGameCurrency(value, false);

                ProcessManager.WriteInt32(val, MemoryAddress + FinancialOffsets.WageBudget);
            }
        }
        /// <summary>
        /// Read-only here: there is no setter, so the used wage total can only be viewed.
        /// </summary>
        public int WageBudgetUsed
        {
            get
            {
                // Converted like the other money fields, so it can be compared directly with
                // WageBudget.
                int value = CurrencyConverter.ConvertToUsedCurrency(ProcessManager.ReadInt32(MemoryAddress + FinancialOffsets.WageBudgetUsed), false);

                return value;
            }
        }
        /// <summary>
        /// Gets or sets a sugardady status of a club
        /// </summary>
        public virtual byte SugarDaddy
        {
            // Returned as the raw byte; this class gives its values no meaning.
            get
            {
                byte value = ProcessManager.ReadByte(MemoryAddress + FinancialOffsets.SugarDaddy);

                return value;
            }
            set
            {
                ProcessManager.WriteByte(value,
                    MemoryAddress + FinancialOffsets.SugarDaddy);
            }
        }

        /// <summary>
        /// The embargo start, end and appeal dates are separate DateTime fields, read and written
        /// independently; setting one does not adjust the others.
        /// </summary>
        [InternationalizedName("TransfersEmbargo/StartDate")]
        public virtual DateTime EmbargoStartDate
        {
            get
            {
                return ProcessManager.ReadDateTime(MemoryAddress + FinancialOffsets.EmbargoStartDate);
            }
            set { ProcessManager.WriteDateTime(value, MemoryAddress + FinancialOffsets.EmbargoStartDate); }

        }
        [InternationalizedName("TransfersEmbargo/EndDate")]
        public virtual DateTime EmbargoEndDate
        {
            get
            {
                return ProcessManager.ReadDateTime(MemoryAddress + FinancialOffsets.EmbargoEndDate);
            }
            set { ProcessManager.WriteDateTime(value, MemoryAddress + FinancialOffsets.EmbargoEndDate); }
        }

        [InternationalizedName("TransfersEmbargo.AppealDate")]
        public virtual DateTime EmbargoAppealDate
        {
            get
            {
                return ProcessManager.ReadDateTime(MemoryAddress + FinancialOffsets.EmbargoAppealDate);
            }
            set { ProcessManager.WriteDateTime(value, MemoryAddress + FinancialOffsets.EmbargoAppealDate); }
        }

        /// <summary>
        /// Stored as a float and passed through without currency conversion, unlike the int money
        /// fields.
        /// </summary>
        public virtual float AverageMatchTicketPrice
        {
            get
            {
                float value = ProcessManager.ReadFloat(MemoryAddress + FinancialOffsets.AverageMatchTicketPrice);
                return value;
            }
            set
            {
                ProcessManager.WriteFloat(value, MemoryAddress + FinancialOffsets.AverageMatchTicketPrice);
            }
        }
        /// <summary>
        /// Same float handling as AverageMatchTicketPrice.
        /// </summary>
        public virtual float AverageSeasonTicketPrice
        {
            get
            {
                float value = ProcessManager.ReadFloat(MemoryAddress + FinancialOffsets.AverageSeasonTicketPrice);
                return value;

            }
            set
            {
                ProcessManager.WriteFloat(value, MemoryAddress + FinancialOffsets.AverageSeasonTicketPrice);
            }
        }
        /// <summary>
        /// The yearly rental is read and written as the stored int, with no currency conversion.
        /// </summary>
        public virtual int StadiumRentalPerYear
        {
            get
            {
                int value = ProcessManager.ReadInt32(MemoryAddress + FinancialOffsets.StadiumRentalPerYear);
                return value;
            }
            set
            {
                int val = -1;
                val = value;
                ProcessManager.WriteInt32(val, MemoryAddress + FinancialOffsets.StadiumRentalPerYear);
            }
        }

        public virtual byte CorporateFacilities
        {
            get
            {
                // A negative offset marks the field as absent, and the getter then returns 0
                // instead of reading memory.
                if (FinancialOffsets.CorporateFacilities > -1)
                {
                    byte value = ProcessManager.ReadByte(MemoryAddress + FinancialOffsets.CorporateFacilities);
                    return value;
                }
                else
                    return 0;

            }
            set
            {
                // With an absent field the assignment is dropped silently.
                if (FinancialOffsets.CorporateFacilities > -1)
                {
                    ProcessManager.WriteByte(value, MemoryAddress + FinancialOffsets.CorporateFacilities);
                }
            }
        }
    }


}
