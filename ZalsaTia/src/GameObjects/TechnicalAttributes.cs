/*
 * Exposes the fourteen technical skills of a player, each a single signed byte at a SkillOffsets
 * offset from MemoryAddress. Every getter reads the byte live and passes it through
 * AttributesConverter.getGameUsedAttributeValue, and every setter passes its value through
 * setToGameAttributeValue before writing, so callers always work with converted values. The
 * properties differ only in their offset, and none keeps state between calls.
 */
using ZalsaTia.Converters;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// Technical Attributes of a Player 
    /// </summary>
    public class TechnicalAttributes : BaseObject
    {
        /// <summary>
        /// memoryAddress is the base of the skill block; every SkillOffsets value below is relative
        /// to it.
        /// </summary>
        public TechnicalAttributes(int memoryAddress)
            : base(memoryAddress)
        {
        }

        public sbyte Corners
        {
            get
            {
                // The raw byte is converted before it is returned, so Corners can differ from what
                // is stored in memory.
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Corners));
            }
            set
            {
                // The value is converted before writing, and only that one byte is written, so
                // neighbouring skills are left alone.
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Corners);
            }
        }

        public sbyte Crossing
        {
            get
            {
                // A write followed by a read returns the original value only when the two
                // converter methods undo each other for that number.
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Crossing));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Crossing);
            }
        }

        public sbyte Dribbling
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Dribbling));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Dribbling);
            }
        }

        public sbyte Finishing
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Finishing));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Finishing);
            }
        }

        public sbyte FirstTouch
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.FirstTouch));
            }
            set
            {
                // Each setter writes at once, so setting several skills means one separate write
                // per property, with no batching.
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.FirstTouch);
            }
        }

        public sbyte Freekicks
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Freekicks));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Freekicks);
            }
        }

        public sbyte Heading
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Heading));
            }
            set
            {
                // Offsets come only from SkillOffsets, so a wrong constant there misplaces this
                // read and write without any error.
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Heading);
            }
        }

        public sbyte LongShots
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.LongShots));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.LongShots);
            }
        }

        public sbyte Longthrows
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Longthrows));
            }
            set
            {
                // The name matches SkillOffsets.Longthrows as written there; renaming one side
                // alone breaks the build.
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Longthrows);
            }
        }

        public sbyte Marking
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Marking));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Marking);
            }
        }

        public sbyte Passing
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Passing));
            }
            set
            {
                // The getter and setter here are the same as every other skill's, apart from the
                // offset.
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Passing);
            }
        }

        public sbyte PenaltyTaking
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.PenaltyTaking));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.PenaltyTaking);
            }
        }

        public sbyte Tackling
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Tackling));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Tackling);
            }
        }

        public sbyte Technique
        {
            get
            {
                // Technique is the last of the fourteen; a new skill needs its own SkillOffsets
                // constant and a property with the same read and write pattern.
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Technique));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + SkillOffsets.Technique);
            }
        }
    }
}
