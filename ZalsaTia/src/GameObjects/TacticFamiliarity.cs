/*
 * Exposes one slot of a tactic familiarity table. Each property reads or writes a single byte at
 * its TacticFamiliarityOffsets field offset plus the slot index. Several instances can share one
 * MemoryAddress and differ only by index, so each field is laid out as its own run of bytes, one
 * byte per slot, and not as one record per slot.
 */
using ZalsaTia.Offsets;
using ZalsaTia.DataManagment;

namespace ZalsaTia.GameObjects
{
    public class TacticFamiliarity : BaseObject
    {
        public TacticFamiliarity(int memoryAddress, int i) : base(memoryAddress) { this.index = i; }

        /// <summary>
        /// The first slot of the table at memoryAddress.
        /// </summary>
        public TacticFamiliarity(int memoryAddress) : this(memoryAddress, 0) { }

        /// <summary>
        /// Slot number added to every field offset. Index 0 reads the first byte of each run, and
        /// index 3 reads the fourth, e.g. Mentality at MemoryAddress + Mentality + 3. The index is
        /// not checked against the table's size.
        /// </summary>
        int index;

        /// <summary>
        /// Every value is a raw byte, written as given with no range check or conversion.
        /// </summary>
        public byte Formation
        {
            get { return ProcessManager.ReadByte(MemoryAddress + TacticFamiliarityOffsets.Formation + index); }
            set { ProcessManager.WriteByte(value, MemoryAddress + TacticFamiliarityOffsets.Formation + index); }
        }

        public byte Mentality
        {
            get { return ProcessManager.ReadByte(MemoryAddress + TacticFamiliarityOffsets.Mentality + index); }
            set { ProcessManager.WriteByte(value, MemoryAddress + TacticFamiliarityOffsets.Mentality + index); }
        }

        public byte PassingStyle
        {
            get { return ProcessManager.ReadByte(MemoryAddress + TacticFamiliarityOffsets.PassingStyle + index); }
            set { ProcessManager.WriteByte(value, MemoryAddress + TacticFamiliarityOffsets.PassingStyle + index); }
        }

        public byte CreativeFreedom
        {
            get { return ProcessManager.ReadByte(MemoryAddress + TacticFamiliarityOffsets.CreativeFreedom + index); }
            set { ProcessManager.WriteByte(value, MemoryAddress + TacticFamiliarityOffsets.CreativeFreedom + index); }
        }

        public byte ClosingDown
        {
            get { return ProcessManager.ReadByte(MemoryAddress + TacticFamiliarityOffsets.ClosingDown + index); }
            set { ProcessManager.WriteByte(value, MemoryAddress + TacticFamiliarityOffsets.ClosingDown + index); }
        }

        public byte Marking
        {
            get { return ProcessManager.ReadByte(MemoryAddress + TacticFamiliarityOffsets.Marking + index); }
            set { ProcessManager.WriteByte(value, MemoryAddress + TacticFamiliarityOffsets.Marking + index); }
        }

        public byte Tempo
        {
            get { return ProcessManager.ReadByte(MemoryAddress + TacticFamiliarityOffsets.Tempo + index); }
            set { ProcessManager.WriteByte(value, MemoryAddress + TacticFamiliarityOffsets.Tempo + index); }
        }

        public byte Width
        {
            get { return ProcessManager.ReadByte(MemoryAddress + TacticFamiliarityOffsets.Width + index); }
            set { ProcessManager.WriteByte(value, MemoryAddress + TacticFamiliarityOffsets.Width + index); }
        }
    }
}
