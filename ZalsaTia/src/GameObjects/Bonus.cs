/*
 * Wraps one contract bonus record in the game's memory; each property reads or writes its field
 * live at MemoryAddress plus a ContractOffsets offset, and nothing is cached.
 */
using System;
using ZalsaTia.Converters;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
    public class Bonus : BaseObject
    {
        public Bonus(int memoryAddress)
            : base(memoryAddress)
        { }

        public BonusType Type
        {
            get { return (BonusType)ProcessManager.ReadByte(MemoryAddress + ContractOffsets.BonusType); }
            set { ProcessManager.WriteByte((byte)value, MemoryAddress + ContractOffsets.BonusType); }
        }
        public int Value
        {
            // The stored amount is converted to the user's chosen currency on read and back to the
            // game's currency on write.
            get { return CurrencyConverter.ConvertToUsedCurrency(ProcessManager.ReadInt32(MemoryAddress + ContractOffsets.BonusValue), false); }
            set { ProcessManager.WriteInt32(CurrencyConverter.ConvertToGameCurrency(value, false), MemoryAddress + ContractOffsets.BonusValue); }
        }
    }
}
