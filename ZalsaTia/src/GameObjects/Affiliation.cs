/*
 * Represents a parent and feeder link between two clubs held in game memory. The two club pointers
 * are kept as raw addresses, and the Club properties wrap them: reading builds a fresh Club over
 * the stored address, and writing stores the given club's address. Type, benefits and start date
 * are raw values, while the annual payment is converted between the game's and the user's
 * currency.
 */
using System;
using ZalsaTia.Converters;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
    public class Affiliation : BaseObject
    {
        public Affiliation(int memoryAddress) : base(memoryAddress)
        {
        }

        public int ParentClubAddress
        {
            get { return ProcessManager.ReadInt32(MemoryAddress + Offsets.AffiliationOffsets.ParentClub); }
            set { ProcessManager.WriteInt32(value, MemoryAddress + Offsets.AffiliationOffsets.ParentClub); }
        }
        public int FeederClubAddress
        {
            get { return ProcessManager.ReadInt32(MemoryAddress + Offsets.AffiliationOffsets.FeederClub); }
            set { ProcessManager.WriteInt32(value, MemoryAddress + Offsets.AffiliationOffsets.FeederClub); }
        }

        /// <summary>
        /// Each read returns a new Club object. Assigning null throws a NullReferenceException when
        /// MemoryAddress is read, and the same holds for FeederClub.
        /// </summary>
        public Club ParentClub
        { get { return new Club(ParentClubAddress); } set
        { ParentClubAddress = value.MemoryAddress; }
        }
        public Club FeederClub
        { get { return new Club(FeederClubAddress); } set {
            FeederClubAddress = value.MemoryAddress; }
        }

        public AffiliationType Type
        {
            get { return (AffiliationType)ProcessManager.ReadByte(MemoryAddress + Offsets.AffiliationOffsets.Type); }
            set { ProcessManager.WriteByte((byte)value, MemoryAddress + Offsets.AffiliationOffsets.Type); }
        }
        /// <summary>
        /// Returned as the stored integer, with no currency conversion.
        /// </summary>
        public int GetBenefits
        {
            get { return ProcessManager.ReadInt32(MemoryAddress + Offsets.AffiliationOffsets.Benefits); }
            set { ProcessManager.WriteInt32(value, MemoryAddress + Offsets.AffiliationOffsets.Benefits); }
        }
        public DateTime StartDate
        {
            get { return ProcessManager.ReadDateTime(MemoryAddress + Offsets.AffiliationOffsets.StartDate); }
            set { ProcessManager.WriteDateTime(value, MemoryAddress + Offsets.AffiliationOffsets.StartDate); }
        }
        public int AnnualPayment
        {
            // Unlike the other fields here, this one is converted to the user's currency on read
            // and back to the game's currency on write.
            get { return CurrencyConverter.ConvertToUsedCurrency(ProcessManager.ReadInt32(MemoryAddress + Offsets.AffiliationOffsets.AnnualPayment), false); }
            set { ProcessManager.WriteInt32(CurrencyConverter.ConvertToGameCurrency(value, false), MemoryAddress + Offsets.AffiliationOffsets.AnnualPayment); }
        }
    }
}
