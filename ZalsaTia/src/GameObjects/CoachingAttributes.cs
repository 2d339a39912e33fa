/*
 * Exposes a coaching record in game memory as properties that read or write one signed byte each
 * at an offset from StaffSkillOffsets. That offset is added to the object's MemoryAddress. Every
 * access goes straight to ProcessManager, with nothing held in the object. All properties but one
 * pass through AttributesConverter, using getGameUsedAttributeValue on read and
 * setToGameAttributeValue on write. WorkingWithYoungsters moves the stored byte unchanged.
 */
using System;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;
using ZalsaTia.Converters;
using System.Windows.Forms;

namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// Represents a <see cref="BaseObject"/> that represents a <see cref="CoachingAttributes"/> instance
    /// </summary>
    public class CoachingAttributes : BaseObject
    {
        /// <summary>
        /// Initialize a new instnace of the <see cref="CoachingAttributes"/> class
        /// </summary>
        /// <param name="memoryAddress">A <see cref="Int32"/> which represents the memory address of the current object</param>
        public CoachingAttributes(Int32 memoryAddress)
            : base(memoryAddress)
        {
        }

        /// <summary>
        /// Gets or sets the attacking
        /// </summary>
        public SByte Attacking
        {
            get
            {
                // The byte at base plus CoachingAttacking is converted by
                // getGameUsedAttributeValue before it is returned. The caller sees the converted
                // value, never the stored one.
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.CoachingAttacking));
            }
            set
            {
                // setToGameAttributeValue turns the caller's value into the stored form before it
                // is written. A round trip through this setter and the getter only preserves the
                // value if the two conversions undo each other.
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.CoachingAttacking);
            }
        }

        /// <summary>
        /// Gets or sets the defending
        /// </summary>
        public SByte Defending
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.CoachingDefending));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.CoachingDefending);
            }
        }

        /// <summary>
        /// Gets or sets the fitness
        /// </summary>
        public SByte Fitness
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.CoachingFitness));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.CoachingFitness);
            }
        }

        /// <summary>
        /// Gets or sets the goalkeepers
        /// </summary>
        public SByte Goalkeepers
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.CoachingGoalkeepers));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.CoachingGoalkeepers);
            }
        }


        /// <summary>
        /// Gets or sets the mental
        /// </summary>
        public SByte Mental
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.CoachingMental));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.CoachingMental);
            }
        }

        /// <summary>
        /// Gets or sets the player
        /// </summary>
        public SByte Player
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.CoachingPlayer));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.CoachingPlayer);
            }
        }

        /// <summary>
        /// Gets or sets the tactical
        /// </summary>
        public SByte Tactical
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.CoachingTactical));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.CoachingTactical);
            }
        }
        /// <summary>
        /// Gets or sets the technical
        /// </summary>
        public SByte Technical
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.CoachingTechnical));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.CoachingTechnical);
            }
        }
        /// <summary>
        /// Gets or sets the man management
        /// </summary>
        public SByte ManManagement
        {
            get
            {
                // Unlike its neighbours, this takes the ManManagement entry rather than a
                // Coaching-prefixed offset. It is still added to this object's MemoryAddress, so
                // that offset must lie inside the same record.
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.ManManagement));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.ManManagement);
            }
        }

        /// <summary>
        /// Gets or sets the working with youngsters
        /// </summary>
        public SByte WorkingWithYoungsters
        {
            get
            {
                // WorkingWithYoungsters is the one property in this class read without
                // AttributesConverter. Its number is the stored byte, not the converted scale the
                // other coaching values use.
                return ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.WorkingWithYoungsters);
            }
            set
            {
                // Written raw to match the getter; no range check is done here, so any SByte is
                // stored as given.
                ProcessManager.WriteSByte(value, MemoryAddress + StaffSkillOffsets.WorkingWithYoungsters);
            }
        }
    }
}
