/*
 * Wraps fourteen attributes of one in-game object as sbyte properties, each bound to MemoryAddress
 * plus its own SkillOffsets entry and accessed through ProcessManager on every get and set. Reads
 * convert the stored byte with AttributesConverter.getGameUsedAttributeValue, and writes convert
 * the caller's value with setToGameAttributeValue. This is the same pairing HiddenAttributes uses,
 * while PersonalityAttributes moves the bytes unconverted.
 */
using ZalsaTia.Offsets;
using ZalsaTia.DataManagment;
using ZalsaTia.Converters;

namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// Declares no fields of its own; state lives at the target address, so two instances built
    /// with the same address see each other's writes.
    /// </summary>
    public class MentalAttributes : BaseObject
    {
        /// <summary>
        /// The constructor does nothing beyond passing the address on; each property later adds its
        /// SkillOffsets entry to it.
        /// </summary>
        public MentalAttributes(int memoryAddress) : base(memoryAddress) { }

        /// <summary>
        /// Gets or sets the Aggression.
        /// </summary>
        public sbyte Aggression
        {
            // A compound update such as Aggression += 1 runs this getter, adds in int, casts back
            // to sbyte and runs the setter, costing one read and one write; if the getter returned
            // 127, the unchecked cast wraps the sum to -128 before it is converted for writing.
            get { return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Aggression)); }
            // The parameter type limits input to -128..127; any narrower range is left to
            // AttributesConverter, since this setter writes whatever the converter returns without
            // checking it.
            set { ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Aggression); }
        }

        /// <summary>
        /// Gets or sets the Anticipation.
        /// </summary>
        public sbyte Anticipation
        {
            get { return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Anticipation)); }
            set { ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Anticipation); }
        }

        /// <summary>
        /// Gets or sets the Bravery.
        /// </summary>
        public sbyte Bravery
        {
            // Each get reads memory again, so two reads of Bravery can differ if the byte changes
            // between them; copy the value once when it must stay consistent.
            get { return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Bravery)); }
            set { ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Bravery); }
        }

        /// <summary>
        /// Gets or sets the Composure.
        /// </summary>
        public sbyte Composure
        {
            get { return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Composure)); }
            // Setting several properties in a row performs separate writes in that order, and
            // nothing groups them, so another reader can see some updated and others not yet.
            set { ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Composure); }
        }

        /// <summary>
        /// Gets or sets the Concentration.
        /// </summary>
        public sbyte Concentration
        {
            get { return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Concentration)); }
            set { ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Concentration); }
        }

        /// <summary>
        /// Gets or sets the Creativity.
        /// </summary>
        public sbyte Creativity
        {
            get { return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Creativity)); }
            set { ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Creativity); }
        }

        /// <summary>
        /// Gets or sets the Decisions.
        /// </summary>
        public sbyte Decisions
        {
            get { return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Decisions)); }
            set { ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Decisions); }
        }

        /// <summary>
        /// Gets or sets the Determination.
        /// </summary>
        public sbyte Determination
        {
            get { return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Determination)); }
            set { ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Determination); }
        }

        /// <summary>
        /// Gets or sets the Flair.
        /// </summary>
        public sbyte Flair
        {
            // The address is MemoryAddress plus SkillOffsets.Flair, so a wrong entry in
            // SkillOffsets shifts only this property.
            get { return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Flair)); }
            set { ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Flair); }
        }

        /// <summary>
        /// Gets or sets the Influence.
        /// </summary>
        public sbyte Influence
        {
            get { return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Influence)); }
            set { ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Influence); }
        }

        /// <summary>
        /// Gets or sets the OffTheBall.
        /// </summary>
        public sbyte OffTheBall
        {
            get { return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.OffTheBall)); }
            set { ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.OffTheBall); }
        }

        /// <summary>
        /// Gets or sets the Positioning.
        /// </summary>
        public sbyte Positioning
        {
            get { return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Positioning)); }
            set { ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Positioning); }
        }

        /// <summary>
        /// Gets or sets the Teamwork.
        /// </summary>
        public sbyte Teamwork
        {
            get { return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Teamwork)); }
            set { ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Teamwork); }
        }

        /// <summary>
        /// Gets or sets the Workrate.
        /// </summary>
        public sbyte Workrate
        {
            get { return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Workrate)); }
            // WriteSByte takes the value first and the address second; in this file the value
            // written is always the converter's output, never the raw argument.
            set { ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Workrate); }
        }
    }
}
