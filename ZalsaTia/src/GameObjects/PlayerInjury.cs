/*
 * Maps a player's injury record in process memory: a pointer to an Injury at offset 0, two 16-bit
 * day counts and a treatment byte. The four boolean properties are views over single bits of that
 * byte. Each setter reads the byte, changes one bit and writes the whole byte back.
 */
using ZalsaTia.Offsets;
using ZalsaTia.DataManagment;

namespace ZalsaTia.GameObjects
{
    public class PlayerInjury : BaseObject
    {
        public PlayerInjury(int memoryAddress)
            :base(memoryAddress)
        { 
        }

        /// <summary>
        /// The injury pointer is the record's first field, so it is read at MemoryAddress itself;
        /// setting null throws.
        /// </summary>
        public Injury Injury { get { return new Injury(ProcessManager.ReadInt32(MemoryAddress)); } set { ProcessManager.WriteInt32(value.MemoryAddress, MemoryAddress); } }

        public short  MinimumDays { get { return ProcessManager.ReadInt16(MemoryAddress + PlayerInjuryOffsets.MinimumDays); } set { ProcessManager.WriteInt16(value, MemoryAddress + PlayerInjuryOffsets.MinimumDays); } }
         public short ExtraDays { get { return ProcessManager.ReadInt16(MemoryAddress + PlayerInjuryOffsets.ExtraDays); } set { ProcessManager.WriteInt16(value, MemoryAddress + PlayerInjuryOffsets.ExtraDays); } }
        
         /// <summary>
         /// Bit flags: bit 0 is physio, 1 is specialist, 2 is injection and 3 is isolation.
         /// </summary>
         public byte Treatment { get { return ProcessManager.ReadByte(MemoryAddress + PlayerInjuryOffsets.Treatment); } set { ProcessManager.WriteByte(value, MemoryAddress + PlayerInjuryOffsets.Treatment); } }


        public bool TreatmentByPhysio
        {
            get
            {
                int treat = Treatment & 1;
                if (treat > 0) return true;
                return false;
            }
            set
            {
                // Masks with 14 (0b1110), which clears bit 0 and also zeroes bits 4-7; for example
                // 0x13 becomes 0x02.
                if (value == false)
                    Treatment = (byte)(Treatment & 14);
                else
                    Treatment = (byte)(Treatment | 1);
            }
        }

        public bool TreatmentBySpecialist
        {
            get
            {
                int treat = Treatment & 2;
                if (treat > 0) return true;
                return false;
            }
            set
            {
                // Masks with 13 (0b1101), which clears bit 1 along with bits 4-7.
                if (value == false)
                    Treatment = (byte)(Treatment & 13);
                else
                    Treatment = (byte)(Treatment | 2);
            }
        }

        public bool TreatmentByInjection
        {
            get
            {
                int treat = Treatment & 4;
                if (treat > 0) return true;
                return false;
            }
            set
            {
                // Masks with 11 (0b1011), which clears bit 2 along with bits 4-7.
                if (value == false)
                    Treatment = (byte)(Treatment & 11);
                else
                    Treatment = (byte)(Treatment | 4);
            }
        }

        public bool TreatmentByIsolation
        {
            get
            {
                int treat = Treatment & 8;
                if (treat > 0) return true;
                return false;
            }
            set
            {
                // Masks with 7 (0b0111), which clears bit 3 along with bits 4-7.
                if (value == false)
                    Treatment = (byte)(Treatment & 7);
                else
                    Treatment = (byte)(Treatment | 8);
            }
        }
        
    }
}
