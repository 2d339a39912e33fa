/*
 * Wraps the goalkeeping skills of a player's skills block in game memory. Each property reads or
 * writes one signed byte live at a SkillOffsets entry, converted to and from the shown scale.
 */
using ZalsaTia.Converters;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// Goalkeeping Attributes of a Player
    /// </summary>
    public class GoalKeeperAttributes : BaseObject
    {
        /// <summary>
        /// Wraps the skills block at MemoryAddress; nothing is cached.
        /// </summary>
        public GoalKeeperAttributes(int memoryAddress)
            : base(memoryAddress)
        {
        }

        /// <summary>
        /// Each get reads the signed byte at MemoryAddress plus SkillOffsets.AerialAbility and
        /// returns it after getGameUsedAttributeValue; no value is kept here, so two reads can
        /// differ if the game changes the byte.
        /// </summary>
        public sbyte AerialAbility
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.AerialAbility));
            }
            set
            {
                // The value is converted before the write, and WriteSByte takes the value first
                // and the address second, the reverse of WriteString in Person.
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.AerialAbility);
            }
        }

        /// <summary>
        /// Getter and setter must name the same SkillOffsets entry; changing only one would read
        /// one byte and write another.
        /// </summary>
        public sbyte CommandOfArea
        {
            get
            {
                // A read just after a set returns getGameUsedAttributeValue of the byte that
                // setToGameAttributeValue stored, so compare values through this getter rather
                // than with the raw byte.
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.CommandOfArea));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.CommandOfArea);
            }
        }

        /// <summary>
        /// Communication follows the same read-convert and convert-write pattern as every property
        /// in this class; only the offset differs.
        /// </summary>
        public sbyte Communication
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Communication));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Communication);
            }
        }

        public sbyte Eccentricity
        {
            get
            {
                // Eccentricity uses its own SkillOffsets entry, added to the MemoryAddress given
                // to the constructor, like the other skills.
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Eccentricity));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Eccentricity);
            }
        }

        /// <summary>
        /// Handling is not range-checked here; any sbyte passed to the setter goes straight to
        /// setToGameAttributeValue.
        /// </summary>
        public sbyte Handling
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Handling));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Handling);
            }
        }

        /// <summary>
        /// Kicking is read from live process memory on each access, so reading it in a loop costs
        /// one memory read per call.
        /// </summary>
        public sbyte Kicking
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Kicking));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Kicking);
            }
        }

        /// <summary>
        /// Setting OneOnOnes changes only its own byte; the other skills in the block are
        /// untouched.
        /// </summary>
        public sbyte OneOnOnes
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.OneOnOnes));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.OneOnOnes);
            }
        }

        /// <summary>
        /// To add a skill, add its SkillOffsets entry and copy this property shape with that entry
        /// in both accessors.
        /// </summary>
        public sbyte Reflexes
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Reflexes));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Reflexes);
            }
        }

        public sbyte RushingOut
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.RushingOut));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.RushingOut);
            }
        }

        /// <summary>
        /// TendencyToPunch goes through the same pair of converter calls as the skill ratings, so
        /// its stored byte and shown value differ in the same way.
        /// </summary>
        public sbyte TendencyToPunch
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.TendencyToPunch));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.TendencyToPunch);
            }
        }

        public sbyte Throwing
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Throwing));
            }
            set
            {
                // The conversion runs as an argument before WriteSByte is called, so memory is not
                // touched if the converter throws.
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Throwing);
            }
        }
    }
}
