/*
 * Wraps a block of seventeen bytes holding a club's tactical preferences. Offsets 0x00 to 0x0C
 * hold style values such as attacking, passing and width, and 0x0D to 0x10 hold four formation
 * bytes. Each property reads or writes one byte at a fixed offset from MemoryAddress, with no
 * range check and no conversion, so a written value is stored exactly as given.
 */
using ZalsaTia.DataManagment;

namespace ZalsaTia.GameObjects
{
    public class TacticalAttributes : BaseObject
    {
        public TacticalAttributes(int memoryAddress) : base(memoryAddress) { }

        /// <summary>
        /// Offset 0x00 is the first byte of the block; the fields follow one byte apart, in
        /// declaration order.
        /// </summary>
        public byte Attacking
        {
            get { return ProcessManager.ReadByte(MemoryAddress); }
            set { ProcessManager.WriteByte(value, MemoryAddress); }
        }

        public byte Depth
        {
            get { return ProcessManager.ReadByte(MemoryAddress + 0x01); }
            set { ProcessManager.WriteByte(value, MemoryAddress + 0x01); }
        }

        public byte Directness
        {
            get { return ProcessManager.ReadByte(MemoryAddress + 0x02); }
            set { ProcessManager.WriteByte(value, MemoryAddress + 0x02); }
        }

        public byte Flamboyancy
        {
            get { return ProcessManager.ReadByte(MemoryAddress + 0x03); }
            set { ProcessManager.WriteByte(value, MemoryAddress + 0x03); }
        }

        public byte Flexibility
        {
            get { return ProcessManager.ReadByte(MemoryAddress + 0x04); }
            set { ProcessManager.WriteByte(value, MemoryAddress + 0x04); }
        }

        public byte FreeRoles
        {
            get { return ProcessManager.ReadByte(MemoryAddress + 0x05); }
            set { ProcessManager.WriteByte(value, MemoryAddress + 0x05); }
        }

        /// <summary>
        /// This byte is unrelated to TacticFamiliarity.Marking, which lives in a different table
        /// and is indexed by slot.
        /// </summary>
        public byte Marking
        {
            get { return ProcessManager.ReadByte(MemoryAddress + 0x06); }
            set { ProcessManager.WriteByte(value, MemoryAddress + 0x06); }
        }

        public byte Offside
        {
            get { return ProcessManager.ReadByte(MemoryAddress + 0x07); }
            set { ProcessManager.WriteByte(value, MemoryAddress + 0x07); }
        }

        public byte Passing
        {
            get { return ProcessManager.ReadByte(MemoryAddress + 0x08); }
            set { ProcessManager.WriteByte(value, MemoryAddress + 0x08); }
        }

        public byte SittingBack
        {
            get { return ProcessManager.ReadByte(MemoryAddress + 0x09); }
            set { ProcessManager.WriteByte(value, MemoryAddress + 0x09); }
        }

        public byte Tempo
        {
            get { return ProcessManager.ReadByte(MemoryAddress + 0x0A); }
            set { ProcessManager.WriteByte(value, MemoryAddress + 0x0A); }
        }

        public byte UseOfPlaymaker
        {
            get { return ProcessManager.ReadByte(MemoryAddress + 0x0B); }
            set { ProcessManager.WriteByte(value, MemoryAddress + 0x0B); }
        }

        /// <summary>
        /// Last style byte, at 0x0C. Every field is one byte packed with no gaps, so a wrong offset
        /// would silently read or overwrite a neighbouring field.
        /// </summary>
        public byte Width
        {
            get { return ProcessManager.ReadByte(MemoryAddress + 0x0C); }
            set { ProcessManager.WriteByte(value, MemoryAddress + 0x0C); }
        }

        /// <summary>
        /// The formation bytes begin here at 0x0D and run in this order: preferred, second
        /// preferred, defensive, then attacking at 0x10, the last byte this class touches. Their
        /// values pass through unchanged.
        /// </summary>
        public byte PreferredFormation
        {
            get { return ProcessManager.ReadByte(MemoryAddress + 0x0D); }
            set { ProcessManager.WriteByte(value, MemoryAddress + 0x0D); }
        }

        public byte SecondPreferredFormation
        {
            get { return ProcessManager.ReadByte(MemoryAddress + 0x0E); }
            set { ProcessManager.WriteByte(value, MemoryAddress + 0x0E); }
        }

        public byte DefensiveFormation
        {
            get { return ProcessManager.ReadByte(MemoryAddress + 0x0F); }
            set { ProcessManager.WriteByte(value, MemoryAddress + 0x0F); }
        }

        public byte AttackingFormation
        {
            get { return ProcessManager.ReadByte(MemoryAddress + 0x10); }
            set { ProcessManager.WriteByte(value, MemoryAddress + 0x10); }
        }
    }
}
