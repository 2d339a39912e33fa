/*
 * Exposes one sponsorship deal in game memory: its type byte, end date and value. Each is read or
 * written live at MemoryAddress plus a SponsorOffsets offset.
 */
using System;
using ZalsaTia.Converters;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
    public class Sponsor : BaseObject
    {
        public Sponsor(int memoryAddress) : base(memoryAddress)
        {
        }

        public SponsorType Type
        {
            get { return (SponsorType)ProcessManager.ReadByte(MemoryAddress + SponsorOffsets.Type); }
            set { ProcessManager.WriteByte((byte)value, MemoryAddress + SponsorOffsets.Type); }
        }
        public virtual DateTime EndDate
        {
            get { return ProcessManager.ReadDateTime(MemoryAddress + SponsorOffsets.EndDate); }
            set { ProcessManager.WriteDateTime(value, MemoryAddress + SponsorOffsets.EndDate); }
        }
        public int Value
        {
            // The deal value is converted to the user's chosen currency on read and back to the
            // game's currency on write; type and date pass through unchanged.
            get { return CurrencyConverter.ConvertToUsedCurrency(ProcessManager.ReadInt32(MemoryAddress + SponsorOffsets.Value), false); }
            set { ProcessManager.WriteInt32(CurrencyConverter.ConvertToGameCurrency(value, false), MemoryAddress + SponsorOffsets.Value); }
        }
    }
}
