/*
 * Wraps the tactical preferences in a staff member's skills block in game memory. Each property
 * reads or writes one signed byte live at a StaffSkillOffsets entry, converted like CoachingAttributes.
 */
using ZalsaTia.Converters;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// Tactical preferences of a staff member
    /// </summary>
    public class CoachTacticalAttributes : BaseObject
    {
        /// <summary>
        /// Wraps the staff skills block at MemoryAddress; nothing is cached.
        /// </summary>
        public CoachTacticalAttributes(int memoryAddress)
            : base(memoryAddress)
        {
        }

        /// <summary>
        /// Attacking and every property below never expose the raw byte in game memory: reads pass
        /// it through AttributesConverter.getGameUsedAttributeValue, and writes pass the caller's
        /// value through setToGameAttributeValue before storing it.
        /// </summary>
        public sbyte Attacking
        {
            get
            {
                // Reads one signed byte at MemoryAddress plus the Attacking offset. Each call
                // reads memory again, so two reads in a row can differ if the game changes the
                // byte between them.
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.Attacking));
            }
            // The setter accepts any sbyte from -128 to 127 and does no range check of its own;
            // whatever limits apply come from the converter call.
            set
            {
                // WriteSByte takes the value first and the address second. The byte stored is
                // whatever setToGameAttributeValue returns for value, which need not equal value
                // itself.
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.Attacking);
            }
        }

        /// <summary>
        /// Depth follows the Attacking pattern with its own offset. Both accessors must use the
        /// same StaffSkillOffsets entry, or a write would not show up in the next read.
        /// </summary>
        public sbyte Depth
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.Depth));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.Depth);
            }
        }

        /// <summary>
        /// Directness reads and writes a single byte at its offset; no other field of the block is
        /// touched.
        /// </summary>
        public sbyte Directness
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.Directness));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.Directness);
            }
        }

        /// <summary>
        /// Flamboyancy uses the same conversion pair as every other property in this class.
        /// </summary>
        public sbyte Flamboyancy
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.Flamboyancy));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.Flamboyancy);
            }
        }

        /// <summary>
        /// Flexibility is read fresh from the game process on every get, like the rest.
        /// </summary>
        public sbyte Flexibility
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.Flexibility));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.Flexibility);
            }
        }

        /// <summary>
        /// FreeRoles writes straight into the live process, so the new value takes effect for the
        /// game without any separate save step here.
        /// </summary>
        public sbyte FreeRoles
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.FreeRoles));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.FreeRoles);
            }
        }

        /// <summary>
        /// Marking is the one property whose offset name differs from its own: both accessors use
        /// StaffSkillOffsets.CoachMarking. Keep that constant in get and set if the property is
        /// renamed.
        /// </summary>
        public sbyte Marking
        {
            get
            {
                // Reads the byte at the CoachMarking offset and converts it as the other getters
                // do.
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.CoachMarking));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.CoachMarking);
            }
        }

        /// <summary>
        /// OffSide follows the shared pattern with its own offset.
        /// </summary>
        public sbyte OffSide
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.OffSide));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.OffSide);
            }
        }

        /// <summary>
        /// Pressing does the same with its own offset.
        /// </summary>
        public sbyte Pressing
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.Pressing));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.Pressing);
            }
        }

        /// <summary>
        /// SittingBack does the same with its own offset.
        /// </summary>
        public sbyte SittingBack
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.SittingBack));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.SittingBack);
            }
        }

        /// <summary>
        /// Tempo does the same with its own offset.
        /// </summary>
        public sbyte Tempo
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.Tempo));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.Tempo);
            }
        }

        /// <summary>
        /// UseOfPlaymaker does the same with its own offset.
        /// </summary>
        public sbyte UseOfPlaymaker
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.UseOfPlaymaker));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.UseOfPlaymaker);
            }
        }

        /// <summary>
        /// UseOfSubstitutions does the same with its own offset.
        /// </summary>
        public sbyte UseOfSubstitutions
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.UseOfSubstitutions));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.UseOfSubstitutions);
            }
        }

        /// <summary>
        /// Width closes the list. A new tactical preference would take the same shape: one offset
        /// constant shared by both accessors, read through getGameUsedAttributeValue and written
        /// through setToGameAttributeValue.
        /// </summary>
        public sbyte Width
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.Width));
            }
            set
            {
                // Like every setter here, it writes once and does not read the byte back, so a
                // failed or altered write is not detected in this class.
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.Width);
            }
        }
    }
}
