/*
 * Wraps a five-byte supporter profile block. Loyalty, passion, patience, affluence and temperament
 * sit one byte apart, from offset 0 to 0x04. Each is read and written raw, with no range check or
 * conversion.
 */
using ZalsaTia.DataManagment;

namespace ZalsaTia.GameObjects
{
    public class SupportersProfile : BaseObject
    {
        public SupportersProfile(int memoryAddress) : base(memoryAddress) { }

        public byte Loyalty
        {
            get { return ProcessManager.ReadByte(MemoryAddress); }
            set { ProcessManager.WriteByte(value, MemoryAddress); }
        }

        public byte Passion
        {
            get { return ProcessManager.ReadByte(MemoryAddress + 0x01); }
            set { ProcessManager.WriteByte(value, MemoryAddress + 0x01); }
        }

        public byte Patience
        {
            get { return ProcessManager.ReadByte(MemoryAddress + 0x02); }
            set { ProcessManager.WriteByte(value, MemoryAddress + 0x02); }
        }

        public byte Affluence
        {
            get { return ProcessManager.ReadByte(MemoryAddress + 0x03); }
            set { ProcessManager.WriteByte(value, MemoryAddress + 0x03); }
        }

        /// <summary>
        /// Temperament at 0x04 is the last byte of the block; the class never reads or writes past
        /// it.
        /// </summary>
        public byte Temperament
        {
            get { return ProcessManager.ReadByte(MemoryAddress + 0x04); }
            set { ProcessManager.WriteByte(value, MemoryAddress + 0x04); }
        }
    }
}
