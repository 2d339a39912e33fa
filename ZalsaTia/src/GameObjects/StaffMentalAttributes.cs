/*
 * Wraps two memory records as objects whose properties each read or write one signed byte at a
 * fixed offset from the object's base address, with the offsets taken from StaffSkillOffsets.
 * Nothing is cached, so every get and set goes straight to ProcessManager, and a value can change
 * between two reads while the game runs. ChairmanAttributes passes bytes through unchanged. Most
 * StaffMentalAttributes properties route the byte through AttributesConverter, with one method on
 * the read path and another on the write path. Callers must therefore know which properties are
 * converted before comparing or copying values between them.
 */
using System;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;
using ZalsaTia.Converters;
using System.Windows.Forms;

namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// Represents a <see cref="BaseObject"/> that represents a <see cref="ChairmanAttributes"/> instance
    /// </summary>
    public class ChairmanAttributes : BaseObject
    {
        /// <summary>
        /// Initialize a new instnace of the <see cref="ChairmanAttributes"/> class
        /// </summary>
        /// <param name="memoryAddress">A <see cref="Int32"/> which represents the memory address of the current object</param>
        public ChairmanAttributes(Int32 memoryAddress)
            : base(memoryAddress)
        {
        }

        /// <summary>
        /// Gets or sets the business
        /// </summary>
        public SByte Business
        {
            get
            {
                // The address is the object's base plus the Business offset, and the stored byte
                // is returned as is with no conversion. The number seen here is therefore the raw
                // stored value, not the converted scale used by most StaffMentalAttributes
                // properties.
                return ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.Business);
            }
            set
            {
                // The write takes effect in the game at once, and this setter does no range check
                // of its own, so any SByte from -128 to 127 is passed on exactly as given.
                ProcessManager.WriteSByte(value, MemoryAddress + StaffSkillOffsets.Business);
            }
        }


        /// <summary>
        /// Gets or sets the interference
        /// </summary>
        public SByte Interference
        {
            get
            {
                // Same raw, unconverted pattern as Business; only the offset differs.
                return ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.Interference);
            }
            set
            {
                ProcessManager.WriteSByte(value, MemoryAddress + StaffSkillOffsets.Interference);
            }
        }

        /// <summary>
        /// Gets or sets the patience
        /// </summary>
        public SByte Patience
        {
            get
            {
                // Raw read like Business; a new offset here must point inside the same record,
                // because it is added to this object's MemoryAddress.
                return ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.Patience);
            }
            set
            {
                ProcessManager.WriteSByte(value, MemoryAddress + StaffSkillOffsets.Patience);
            }
        }

        /// <summary>
        /// Gets or sets the resources
        /// </summary>
        public SByte Resources
        {
            get
            {
                return ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.Resources);
            }
            set
            {
                ProcessManager.WriteSByte(value, MemoryAddress + StaffSkillOffsets.Resources);
            }
        }
    }

    /// <summary>
    /// Represents a <see cref="BaseObject"/> that represents a <see cref="StaffMentalAttributes"/> instance
    /// </summary>
    public class StaffMentalAttributes : BaseObject
    {
        /// <summary>
        /// Initialize a new instnace of the <see cref="StaffMentalAttributes"/> class
        /// </summary>
        /// <param name="memoryAddress">A <see cref="Int32"/> which represents the memory address of the current object</param>
        public StaffMentalAttributes(Int32 memoryAddress)
            : base(memoryAddress)
        {
        }

        /// <summary>
        /// Gets or sets the adaptability
        /// </summary>
        public SByte Adaptability
        {
            get
            {
                // The byte is read first and then mapped by getGameUsedAttributeValue before it is
                // returned. A caller therefore never sees the stored byte for this property, only
                // the converted value.
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.Adaptability));
            }
            set
            {
                // The value is mapped by setToGameAttributeValue before it is written. A value
                // that is set and then read back comes out unchanged only if this method and
                // getGameUsedAttributeValue undo each other.
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.Adaptability);
            }
        }

        /// <summary>
        /// Gets or sets the determination
        /// </summary>
        public SByte Determination
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.Determination));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.Determination);
            }
        }

        /// <summary>
        /// Gets or sets the judging player ability
        /// </summary>
        public SByte JudgingPlayerAbility
        {
            get
            {
                // Uses the same read and write conversion pair as Adaptability, with its own
                // offset.
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.JudgingPlayerAbility));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.JudgingPlayerAbility);
            }
        }

        /// <summary>
        /// Gets or sets the judging player potential
        /// </summary>
        public SByte JudgingPlayerPotential
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.JudgingPlayerPotential));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.JudgingPlayerPotential);
            }
        }

        /// <summary>
        /// Gets or sets the level of discipline
        /// </summary>
        public SByte LevelOfDiscipline
        {
            get
            {
                // LevelOfDiscipline skips AttributesConverter on both paths, unlike every other
                // property in this class, so its values are on the stored scale. A number copied
                // from a converted property into this one, or the reverse, lands on a different
                // scale.
                return ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.LevelOfDiscipline);
            }
            set
            {
                // Written raw with no range check here, which matches the raw getter, so a read
                // after a write returns the same byte.
                ProcessManager.WriteSByte(value, MemoryAddress + StaffSkillOffsets.LevelOfDiscipline);
            }
        }

        /// <summary>
        /// Gets or sets the motivating
        /// </summary>
        public SByte Motivating
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.Motivating));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.Motivating);
            }
        }

        /// <summary>
        /// Gets or sets the physiotherapy
        /// </summary>
        public SByte Physiotherapy
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.Physiotherapy));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.Physiotherapy);
            }
        }

        /// <summary>
        /// Gets or sets the tactical knowledge
        /// </summary>
        public SByte TacticalKnowledge
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.TacticalKnowledge));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.TacticalKnowledge);
            }
        }
    }
}
