/*
 * Give live views of a player's mental and hidden attributes inside the running game's memory.
 * Each property reads or writes one signed byte at MemoryAddress plus that attribute's offset from
 * SkillOffsets. Reads pass the raw byte through AttributesConverter.getGameUsedAttributeValue, and
 * writes pass the caller's value through setToGameAttributeValue before storing it. Nothing is
 * cached: every get and set goes to process memory through ProcessManager, so a value reflects the
 * game at the moment it is accessed. The base address is given once to the constructor and held by
 * BaseObject.
 */
using ZalsaTia.Converters;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// Every property here follows one pattern and differs only in its SkillOffsets field. A new
    /// attribute needs a matching offset and the same paired converter calls.
    /// </summary>
    public class MentalAttributes : BaseObject
    {
        /// <summary>
        /// The offsets are added to this address, so it must be the address that the SkillOffsets
        /// values are measured from. A wrong base makes every property read or overwrite unrelated
        /// bytes.
        /// </summary>
        public MentalAttributes(int memoryAddress) : base(memoryAddress) { }


      public sbyte Aggression
        {
            get 
            {
                // The address is base plus offset: with MemoryAddress 5000 and an offset of 12,
                // the byte at 5012 is read and then converted before it is returned.
                return AttributesConverter.getGameUsedAttributeValue(
                    ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Aggression)
                );
            }
            set 
            {
                // WriteSByte takes the value first and the address second, the reverse of
                // ReadSByte's single address argument. The sbyte parameter already limits input to
                // -128..127 before conversion.
                ProcessManager.WriteSByte(
                    AttributesConverter.setToGameAttributeValue(value),
                    MemoryAddress + SkillOffsets.Aggression
                );
            }

        }
       public sbyte Anticipation
       {
           get
           {
               // Each get reads memory again, so two reads in a row can differ if the game changes
               // the value in between.
               return AttributesConverter.getGameUsedAttributeValue(
                   ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Anticipation)
               );
           }
           set
           {
               // The converted value is written as one byte at the same address the getter reads,
               // so a later get sees this write unless the game changes it.
               ProcessManager.WriteSByte(
                   AttributesConverter.setToGameAttributeValue(value),
                   MemoryAddress + SkillOffsets.Anticipation
               );
           }

       }
       public sbyte Bravery
       {
           get
           {
               return AttributesConverter.getGameUsedAttributeValue(
                   ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Bravery)
               );
           }
           set
           {
               ProcessManager.WriteSByte(
                   AttributesConverter.setToGameAttributeValue(value),
                   MemoryAddress + SkillOffsets.Bravery
               );
           }

       }
       public sbyte Composure
       {
           get
           {
               return AttributesConverter.getGameUsedAttributeValue(
                   ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Composure)
               );
           }
           set
           {
               ProcessManager.WriteSByte(
                   AttributesConverter.setToGameAttributeValue(value),
                   MemoryAddress + SkillOffsets.Composure
               );
           }

       }
       public sbyte Concentration
       {
           get
           {
               // Concentration uses its own offset; copying a neighbouring property without
               // changing the offset would make both names point to the same byte.
               return AttributesConverter.getGameUsedAttributeValue(
                   ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Concentration)
               );
           }
           set
           {
               ProcessManager.WriteSByte(
                   AttributesConverter.setToGameAttributeValue(value),
                   MemoryAddress + SkillOffsets.Concentration
               );
           }

       }
       public sbyte Creativity
       {
           get
           {
               return AttributesConverter.getGameUsedAttributeValue(
                   ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Creativity)
               );
           }
           set
           {
               // Creativity's setter is a single direct write; nothing checks that the game
               // process is still running or that the address is still valid.
               ProcessManager.WriteSByte(
                   AttributesConverter.setToGameAttributeValue(value),
                   MemoryAddress + SkillOffsets.Creativity
               );
           }
       }
       public sbyte Decisions
       {
           get
           {
               return AttributesConverter.getGameUsedAttributeValue(
                   ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Decisions)
               );
           }
           set
           {
               ProcessManager.WriteSByte(
                   AttributesConverter.setToGameAttributeValue(value),
                   MemoryAddress + SkillOffsets.Decisions
               );
           }

       }
       public sbyte Determination
       {
           get
           {
               // Determination reads through the same converter as the rest, so callers always see
               // the converted scale, never the raw stored byte.
               return AttributesConverter.getGameUsedAttributeValue(
                   ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Determination)
               );
           }
           set
           {
               ProcessManager.WriteSByte(
                   AttributesConverter.setToGameAttributeValue(value),
                   MemoryAddress + SkillOffsets.Determination
               );
           }
       }
       public sbyte Flair
       {
           get
           {
               return AttributesConverter.getGameUsedAttributeValue(
                   ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Flair)
               );
           }
           set
           {
               ProcessManager.WriteSByte(
                   AttributesConverter.setToGameAttributeValue(value),
                   MemoryAddress + SkillOffsets.Flair
               );
           }
       }
       public sbyte Influence
       {
           get
           {
               // Influence is read from its own slot relative to the same base as the other mental
               // attributes.
               return AttributesConverter.getGameUsedAttributeValue(
                   ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Influence)
               );
           }
           set
           {
               ProcessManager.WriteSByte(
                   AttributesConverter.setToGameAttributeValue(value),
                   MemoryAddress + SkillOffsets.Influence
               );
           }
       }
       public sbyte OffTheBall
       {
           get
           {
               return AttributesConverter.getGameUsedAttributeValue(
                   ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.OffTheBall)
               );
           }
           set
           {
               ProcessManager.WriteSByte(
                   AttributesConverter.setToGameAttributeValue(value),
                   MemoryAddress + SkillOffsets.OffTheBall
               );
           }

       }
       public sbyte Positioning
       {
           get
           {
               return AttributesConverter.getGameUsedAttributeValue(
                   ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Positioning)
               );
           }
           set
           {
               // The write is immediate and applies to the live game; no step confirms or can undo
               // it.
               ProcessManager.WriteSByte(
                   AttributesConverter.setToGameAttributeValue(value),
                   MemoryAddress + SkillOffsets.Positioning
               );
           }

       }
       public sbyte Teamwork
       {
           get
           {
               return AttributesConverter.getGameUsedAttributeValue(
                   ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Teamwork)
               );
           }
           set
           {
               ProcessManager.WriteSByte(
                   AttributesConverter.setToGameAttributeValue(value),
                   MemoryAddress + SkillOffsets.Teamwork
               );
           }

       }
       public sbyte Workrate
       {
           get
           {
               // Workrate is the last mental attribute and uses the same read path and offset rule
               // as the others.
               return AttributesConverter.getGameUsedAttributeValue(
                   ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Workrate)
               );
           }
           set
           {
               ProcessManager.WriteSByte(
                   AttributesConverter.setToGameAttributeValue(value),
                   MemoryAddress + SkillOffsets.Workrate
               );
           }

       }
    }

    /// <summary>
    /// Uses the same base-plus-offset and converter pattern as MentalAttributes, with offsets also
    /// taken from SkillOffsets. That makes its base address the same kind of block address.
    /// </summary>
    public class HiddenAttributes : BaseObject
    {
        /// <summary>
        /// The address is stored by BaseObject and reused by every property below for each read and
        /// write.
        /// </summary>
        public HiddenAttributes(int memoryAddress) : base(memoryAddress) { }

        public sbyte Consistency
        {
            get
            {
                // Consistency is read and converted on demand each time, like every other property
                // in this file.
                return AttributesConverter.getGameUsedAttributeValue(
                    ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Consistency)
                );
            }
            set
            {
                ProcessManager.WriteSByte(
                    AttributesConverter.setToGameAttributeValue(value),
                    MemoryAddress + SkillOffsets.Consistency
                );
            }

        }
        public sbyte Dirtiness
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(
                    ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Dirtiness)
                );
            }
            set
            {
                // Dirtiness is written through setToGameAttributeValue, so the value stored in
                // memory is the converted form, not the number the caller passed.
                ProcessManager.WriteSByte(
                    AttributesConverter.setToGameAttributeValue(value),
                    MemoryAddress + SkillOffsets.Dirtiness
                );
            }
        }
        public sbyte ImportantMatches
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(
                    ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.ImportantMatches)
                );
            }
            set
            {
                ProcessManager.WriteSByte(
                    AttributesConverter.setToGameAttributeValue(value),
                    MemoryAddress + SkillOffsets.ImportantMatches
                );
            }

        }
        public sbyte InjuryProness
        {
            get
            {
                // Despite its name, the property reads whatever single byte sits at the
                // InjuryProness offset.
                return AttributesConverter.getGameUsedAttributeValue(
                    ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.InjuryProness)
                );
            }
            set
            {
                ProcessManager.WriteSByte(
                    AttributesConverter.setToGameAttributeValue(value),
                    MemoryAddress + SkillOffsets.InjuryProness
                );
            }

        }
        public sbyte Versatility
        {
            get
            {
                // Versatility is the final hidden attribute; its getter and setter use the same
                // offset, so a set followed by a get goes to the same memory slot.
                return AttributesConverter.getGameUsedAttributeValue(
                    ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Versatility)
                );
            }
            set
            {
                ProcessManager.WriteSByte(
                    AttributesConverter.setToGameAttributeValue(value),
                    MemoryAddress + SkillOffsets.Versatility
                );
            }

        }
    }
}
