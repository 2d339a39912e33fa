/*
 * Exposes a sponsor record in the game process as three live fields: a type byte, an end date and
 * an amount.
 */
using System;
using ZalsaTia.Offsets;
using ZalsaTia.Converters;
using ZalsaTia.DataManagment;

namespace ZalsaTia.GameObjects
{
    public class Sponsor : BaseObject
    {
        public Sponsor(int memoryAddress) : base(memoryAddress) { }
        public SponsorType Type { get { return (SponsorType)ProcessManager.ReadByte(MemoryAddress + SponsorOffsets.Type); } set { ProcessManager.WriteByte((byte)value, MemoryAddress + SponsorOffsets.Type); } }
        public virtual DateTime EndDate { get { return ProcessManager.ReadDateTime((MemoryAddress + SponsorOffsets.EndDate)); } set { ProcessManager.WriteDateTime(value, (MemoryAddress + SponsorOffsets.EndDate)); } }
        /// <summary>
        /// The amount is converted from the game's stored currency to the used currency on read and
        /// back on write, so callers work only in the used currency.
        /// </summary>
        public int Value { get { return CurrencyConverter.ConvertToUsedCurrency(ProcessManager.ReadInt32(MemoryAddress + SponsorOffsets.Value), false); } set { ProcessManager.WriteInt32(CurrencyConverter.ConvertToGameCurrency(value, false), MemoryAddress + SponsorOffsets.Value); } }
    }
}
