/*
 * Wraps one club debt record. The amount sits at the record start and is converted between game
 * and display currency. The lender code is a byte at 0x18, and the end and start dates are at 0x0c
 * and 0x14, so the end date comes first in memory.
 */
using System;
using ZalsaTia.DataManagment;
using ZalsaTia.Converters;

namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// Lender codes as stored in the byte at 0x18. Since a byte read can never be -1, a stored
    /// value other than 0 to 2 gives an unnamed enum value and never Unknown.
    /// </summary>
    public enum MoneyLoanedFrom
    {
        Unknown = -1,
        Row = 0,
        ContinentalFA = 1,
        NationalFA = 2
    }

    public class ClubDebt : BaseObject
    {
        public ClubDebt(int memoryAddress) : base(memoryAddress) { }

        public int Amount
        {
            get { return CurrencyConverter.ConvertToUsedCurrency(ProcessManager.ReadInt32(this.MemoryAddress), false); }
            set { ProcessManager.WriteInt32(CurrencyConverter.ConvertToGameCurrency(value, false), this.MemoryAddress); }
        }

        public MoneyLoanedFrom LoanedFrom
        {
            get { return (MoneyLoanedFrom)ProcessManager.ReadByte(MemoryAddress + 0x18); }
            set { ProcessManager.WriteByte((byte)value, MemoryAddress + 0x18); }
        }

        /// <summary>
        /// Virtual, so a derived debt type can place its dates differently.
        /// </summary>
        public virtual DateTime EndDate
        {
            get { return ProcessManager.ReadDateTime(MemoryAddress + 0x0c); }
            set { ProcessManager.WriteDateTime(value, MemoryAddress + 0x0c); }
        }

        public virtual DateTime StartDate
        {
            get { return ProcessManager.ReadDateTime(MemoryAddress + 0x14); }
            set { ProcessManager.WriteDateTime(value, MemoryAddress + 0x14); }
        }
    }
}
