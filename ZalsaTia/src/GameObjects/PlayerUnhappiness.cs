/*
 * Gives live access to one player unhappiness record in game memory: a start date, an end date, a
 * reason code and a type. Each is read or written at MemoryAddress plus a PlayerUnhappinessOffsets
 * offset on every access.
 */
using System;
using ZalsaTia.Converters;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
    public class PlayerUnhappiness : BaseObject
    {
        public PlayerUnhappiness(int memoryAddress) : base(memoryAddress)
        {
        }

        /// <summary>
        /// The date properties are virtual, so a derived class can change how these dates are read
        /// or written.
        /// </summary>
        public virtual DateTime InitDate
        {
            get { return ProcessManager.ReadDateTime(MemoryAddress + Offsets.PlayerUnhappinessOffsets.InitDate); }
            set { ProcessManager.WriteDateTime(value, MemoryAddress + Offsets.PlayerUnhappinessOffsets.InitDate); }
        }
        public virtual DateTime EndDate
        {
            get { return ProcessManager.ReadDateTime(MemoryAddress + Offsets.PlayerUnhappinessOffsets.EndDate); }
            set { ProcessManager.WriteDateTime(value, MemoryAddress + Offsets.PlayerUnhappinessOffsets.EndDate); }
        }
        public int Reason
        {
            get { return ProcessManager.ReadInt32(MemoryAddress + Offsets.PlayerUnhappinessOffsets.Reason); }
            set { ProcessManager.WriteInt32(value, MemoryAddress + Offsets.PlayerUnhappinessOffsets.Reason); }
        }
        public UnhappinessType Type
        {
            // The type is stored as a signed byte, so a stored value above 127 reaches the enum
            // cast as a negative number.
            get { return (UnhappinessType)ProcessManager.ReadSByte(MemoryAddress + Offsets.PlayerUnhappinessOffsets.Type); }
            set { ProcessManager.WriteSByte((sbyte)value, MemoryAddress + Offsets.PlayerUnhappinessOffsets.Type); }
        }
    }
}
