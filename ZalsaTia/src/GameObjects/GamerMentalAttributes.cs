/*
 * Exposes a manager's tendencies in game memory as signed-byte properties. Each property sits at a
 * GamerOffsets offset from the object's base address. Every property takes the same path: on read,
 * the byte passes through AttributesConverter.getGameUsedAttributeValue, and on write through
 * setToGameAttributeValue. All of them therefore share one converted scale. No state is held
 * between calls, so each access reads or writes the game directly.
 */
using System;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;
using ZalsaTia.Converters;
using System.Windows.Forms;

namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// Represents a <see cref="BaseObject"/> that represents a <see cref="GamerMentalAttributes"/> instance
    /// </summary>
    public class GamerMentalAttributes : BaseObject
    {
        /// <summary>
        /// Initialize a new instnace of the <see cref="GamerMentalAttributes"/> class
        /// </summary>
        /// <param name="memoryAddress">A <see cref="Int32"/> which represents the memory address of the current object</param>
        public GamerMentalAttributes(Int32 memoryAddress)
            : base(memoryAddress)
        {
        }

        /// <summary>
        /// Gets or sets the hands-on approach
        /// </summary>
        public SByte HandsOnApproach
        {
            get
            {
                // The address is the base plus the HandsOnApproach offset. The byte found there is
                // converted before it is returned, so callers never see the stored form.
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + GamerOffsets.HandsOnApproach));
            }
            set
            {
                // The value is converted into the stored form first, so reading it back returns
                // the same number only if the two converter methods undo each other.
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + GamerOffsets.HandsOnApproach);
            }
        }

        /// <summary>
        /// Gets or sets the domestic player bias
        /// </summary>
        public SByte DomesticPlayerBias
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + GamerOffsets.DomesticPlayerBias));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + GamerOffsets.DomesticPlayerBias);
            }
        }

        /// <summary>
        /// Gets or sets the tactical consistency
        /// </summary>
        public SByte TacticalConsistency
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + GamerOffsets.TacticalConsistency));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + GamerOffsets.TacticalConsistency);
            }
        }

        /// <summary>
        /// Gets or sets the club player loyalty
        /// </summary>
        public SByte ClubPlayerLoyalty
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + GamerOffsets.ClubPlayerLoyalty));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + GamerOffsets.ClubPlayerLoyalty);
            }
        }

        /// <summary>
        /// Gets or sets the squad discipline
        /// </summary>
        public SByte SquadDiscipline
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + GamerOffsets.SquadDiscipline));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + GamerOffsets.SquadDiscipline);
            }
        }

        /// <summary>
        /// Gets or sets the financial control
        /// </summary>
        public SByte FinancialControl
        {
            get
            {
                // Same converted pattern as the other properties here; only the GamerOffsets entry
                // changes.
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + GamerOffsets.FinancialControl));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + GamerOffsets.FinancialControl);
            }
        }
        /// <summary>
        /// Gets or sets the media handling
        /// </summary>
        public SByte MediaHandling
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + GamerOffsets.MediaHandling));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + GamerOffsets.MediaHandling);
            }
        }
    }
}
