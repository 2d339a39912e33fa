/*
 * Wraps the physical skills, foot strengths included, of a player's skills block in game memory.
 * Each property reads or writes one signed byte live at a SkillOffsets entry, converted like the rest.
 */
using ZalsaTia.Converters;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// Physical Attributes of a Player
    /// </summary>
    public class PhysicalAttributes : BaseObject
    {
        /// <summary>
        /// Wraps the skills block at MemoryAddress; nothing is cached.
        /// </summary>
        public PhysicalAttributes(int memoryAddress)
            : base(memoryAddress)
        {
        }

        public sbyte Acceleration
        {
            get
            {
                // The raw byte is read from the game process on every call and only then passed
                // through getGameUsedAttributeValue, so two reads can differ if the game changes
                // the byte in between.
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Acceleration));
            }
            set
            {
                // The steps run in the reverse order from the getter: the value is converted to
                // the game's form first, and WriteSByte takes the value before the address. No
                // range check happens here.
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Acceleration);
            }
        }

        public sbyte Agility
        {
            get
            {
                // Each offset is added to the skills block address that Player reads through its
                // SkillsAddress pointer, and every Player.PhysicalAttributes access builds a new
                // wrapper over that block.
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Agility));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Agility);
            }
        }

        public sbyte Balance
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Balance));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Balance);
            }
        }

        public sbyte Jumping
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Jumping));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Jumping);
            }
        }

        /// <summary>
        /// Foot strengths live in the same skills block and pass through the same converter as the
        /// other physical skills, so they are shown on the same scale.
        /// </summary>
        public sbyte LeftFoot
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.LeftFoot));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.LeftFoot);
            }
        }

        public sbyte NaturalFitness
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.NaturalFitness));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.NaturalFitness);
            }
        }

        public sbyte Pace
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Pace));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Pace);
            }
        }

        /// <summary>
        /// RightFoot's place in memory comes from SkillOffsets.RightFoot, not from where it is
        /// declared in this class, so reordering the properties here does not move any data.
        /// </summary>
        public sbyte RightFoot
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.RightFoot));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.RightFoot);
            }
        }

        public sbyte Stamina
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Stamina));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Stamina);
            }
        }

        /// <summary>
        /// Player.ExportToCSV and Player.ExportToXML find these properties by reflection and use
        /// each name as a column header or element name, so renaming one changes those exports.
        /// </summary>
        public sbyte Strength
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Strength));
            }
            set
            {
                // Like every setter here, this writes straight into the running game's memory and
                // keeps nothing locally. A later get returns the stored byte, converted back.
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Strength);
            }
        }
    }
}
