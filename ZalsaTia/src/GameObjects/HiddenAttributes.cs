/*
 * Exposes five attributes of one in-game object as sbyte properties, each reading or writing a
 * single signed byte through ProcessManager at MemoryAddress plus that attribute's SkillOffsets
 * entry. Values pass through AttributesConverter in both directions, so callers see the converted
 * form rather than the stored byte. No property caches anything: every get and set is a new memory
 * access.
 */
using ZalsaTia.Offsets;
using ZalsaTia.DataManagment;
using ZalsaTia.Converters;

namespace ZalsaTia.GameObjects
{
    public class HiddenAttributes : BaseObject
    {
        /// <summary>
        /// The address is handed to BaseObject and becomes MemoryAddress; it must be the base that
        /// the SkillOffsets values are counted from, because every property adds its offset to it.
        /// </summary>
        public HiddenAttributes(int memoryAddress) : base(memoryAddress) { }

        /// <summary>
        /// Gets or sets the Consistency.
        /// </summary>
        public sbyte Consistency
        {
            // The raw byte is read first and then converted, so the property returns what
            // getGameUsedAttributeValue makes of the stored value.
            get { return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Consistency)); }
            // The caller's value is converted before it is written, and a later get converts back
            // with the other method.
            set { ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Consistency); }
        }

        /// <summary>
        /// Gets or sets the Dirtiness.
        /// </summary>
        public sbyte Dirtiness
        {
            get { return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Dirtiness)); }
            set { ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Dirtiness); }
        }

        /// <summary>
        /// Gets or sets the ImportantMatches.
        /// </summary>
        public sbyte ImportantMatches
        {
            get { return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.ImportantMatches)); }
            set { ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.ImportantMatches); }
        }

        /// <summary>
        /// Gets or sets the InjuryProness.
        /// </summary>
        public sbyte InjuryProness
        {
            get { return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.InjuryProness)); }
            set { ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.InjuryProness); }
        }

        /// <summary>
        /// Gets or sets the Versatility.
        /// </summary>
        public sbyte Versatility
        {
            get { return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Versatility)); }
            set { ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Versatility); }
        }
    }
}
