/*
 * Exposes a tactic familiarity record as eight byte-sized properties, Formation through Width,
 * each mapped to MemoryAddress plus its own constant from TacticFamiliarityOffsets. Every get
 * reads the byte through ProcessManager.ReadByte at the moment it is called, and every set writes
 * it through ProcessManager.WriteByte. The object keeps no copy of the values, so two reads of the
 * same property can differ if the memory changes in between. The only state is the base address
 * handed to BaseObject by the constructor.
 */
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
    public class TacticFamiliarity : BaseObject
    {
        /// <summary>
        /// memoryAddress must be the start of the record, because each property adds its offset to
        /// it; a wrong base shifts all eight fields together.
        /// </summary>
        public TacticFamiliarity(int memoryAddress)
            : base(memoryAddress)
        {
        }


        public byte Formation
        {
            get
            {
                // With a base of 0x1000 and a Formation offset of 0x4, for example, this reads the
                // single byte at 0x1004.
                return ProcessManager.ReadByte(MemoryAddress + TacticFamiliarityOffsets.Formation);
            }
            set
            {
                // The value is passed to WriteByte with no range or meaning check, so any byte
                // from 0 to 255 goes through as given.
                ProcessManager.WriteByte(value, MemoryAddress + TacticFamiliarityOffsets.Formation);
            }
        }
        public byte Mentality
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + TacticFamiliarityOffsets.Mentality);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + TacticFamiliarityOffsets.Mentality);
            }
        }
        public byte PassingStyle
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + TacticFamiliarityOffsets.PassingStyle);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + TacticFamiliarityOffsets.PassingStyle);
            }
        }
        public byte CreativeFreedom
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + TacticFamiliarityOffsets.CreativeFreedom);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + TacticFamiliarityOffsets.CreativeFreedom);
            }
        }
        public byte ClosingDown
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + TacticFamiliarityOffsets.ClosingDown);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + TacticFamiliarityOffsets.ClosingDown);
            }
        }
        public byte Marking
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + TacticFamiliarityOffsets.Marking);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + TacticFamiliarityOffsets.Marking);
            }
        }
        public byte Tempo
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + TacticFamiliarityOffsets.Tempo);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + TacticFamiliarityOffsets.Tempo);
            }
        }
        public byte Width
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + TacticFamiliarityOffsets.Width);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + TacticFamiliarityOffsets.Width);
            }
        }
    }
}
