/*
 * Wraps a debt record in the game's memory and reads or writes its fields at fixed offsets from
 * the record address: a club address at 0, an amount at 4, an end date at 16 and a lender kind
 * byte at 28.
 */
using System;
using System.Windows;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;
using ZalsaTia.Converters;

namespace ZalsaTia.GameObjects
{
    public class ClubDebt : BaseObject
    {

        public ClubDebt(int memoryAddress)
            : base(memoryAddress)
        {
        }


        public Club Club
        {
            get
            {
                var add = ProcessManager.ReadInt32(MemoryAddress);
                // Matches the stored address against the clubs ObjectManager has loaded, so this
                // returns null if no loaded club has that address.
                var club = ObjectManager.Clubs.Find(c => c.MemoryAddress == add);
                return club;
            }
            set
            {
                ProcessManager.WriteInt32(value.MemoryAddress, MemoryAddress);
            }

        }

        public int Amount
        {
            // The raw in-game figure is converted to the currency in use on read, and back to game
            // currency before it is written.
            get { return CurrencyConverter.ConvertToUsedCurrency(ProcessManager.ReadInt32(MemoryAddress + 4), false); }
            set { ProcessManager.WriteInt32(CurrencyConverter.ConvertToGameCurrency(value, false), MemoryAddress + 4); }
        }

        public MoneyLoanedFrom LoanedFrom
        {
            get { return (MoneyLoanedFrom)ProcessManager.ReadByte(MemoryAddress + 28); }
            set { ProcessManager.WriteByte((byte)value, MemoryAddress + 28); }
        }

        /// <summary>
        /// The date the loan should be repaid by
        /// </summary>
        public virtual DateTime EndDate
        {
            get { return (ProcessManager.ReadDateTime(MemoryAddress + 16)); }
            set { ProcessManager.WriteDateTime(value, MemoryAddress + 16); }
        }

    }
}
