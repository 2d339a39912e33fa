/*
 * Wraps one unhappiness entry in process memory, and each property reads or writes its field at a
 * fixed offset from that entry's address with no caching.
 */
namespace ZalsaTia.GameObjects
{
    using System;
    using DataManagment;
    using Offsets;

    public class PlayerUnhappiness : BaseObject
    {
        public PlayerUnhappiness(int memoryAddress) : base(memoryAddress)
        {
        }

        public virtual DateTime InitDate
        {
            // Start and end dates are read and written as DateTime values directly at their
            // offsets.
            get { return ProcessManager.ReadDateTime(this.MemoryAddress + PlayerUnhappinessOffsets.InitDate); }
            set { ProcessManager.WriteDateTime(value, this.MemoryAddress + PlayerUnhappinessOffsets.InitDate); }
        }
        public virtual DateTime EndDate
        {
            get { return ProcessManager.ReadDateTime(this.MemoryAddress + PlayerUnhappinessOffsets.EndDate); }
            set { ProcessManager.WriteDateTime(value, this.MemoryAddress + PlayerUnhappinessOffsets.EndDate); }
        }
        public Int32 Reason
        {
            // The reason is kept as a raw 32-bit value, without any translation.
            get { return ProcessManager.ReadInt32(this.MemoryAddress + PlayerUnhappinessOffsets.Reason); }
            set { ProcessManager.WriteInt32(value, this.MemoryAddress + PlayerUnhappinessOffsets.Reason); }
        }

        public UnhappinessType Type
        {
            // One byte is cast to the enum, so a stored byte with no matching member comes through
            // as an unnamed enum value.
            get { return (UnhappinessType)ProcessManager.ReadByte(this.MemoryAddress + PlayerUnhappinessOffsets.Type); }
            set { ProcessManager.WriteByte((byte)value, this.MemoryAddress + PlayerUnhappinessOffsets.Type); }
        }
    }
}
