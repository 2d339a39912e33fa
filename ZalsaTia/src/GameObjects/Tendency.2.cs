/*
 * Reads and writes a two-byte tendency record through ProcessManager: the type byte sits at
 * MemoryAddress itself and the value byte right after it at MemoryAddress + 1, with no offsets
 * table involved.
 */
using System;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
    public class Tendency : BaseObject
    {
        public Tendency(int memoryAddress)
            : base(memoryAddress)
        {
        }

        public byte Type
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress);
            }
            set
            {
                ProcessManager.WriteByte(value , MemoryAddress);
            }
        }
        public byte Value
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + 0x1);
            }
            set
            {
                ProcessManager.WriteByte(value,MemoryAddress + 0x1);
            }
        }
    }
}
