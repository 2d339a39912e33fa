using ZalsaTia.Offsets;
using ZalsaTia.DataManagment;

namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// Personality ratings of one player. Unlike hidden and mental ratings, these pass through no
    /// converter: getters return the stored signed byte and setters write the given value
    /// unchanged.
    /// </summary>
    public class PersonalityAttributes : BaseObject
    {
        public PersonalityAttributes(int memoryAddress) : base(memoryAddress) { }

        /// <summary>
        /// Gets or sets the Adaptability.
        /// </summary>
        public sbyte Adaptability
        {
            // Values here are on the game's stored scale, so a displayed-scale value must not be
            // assigned. No range is checked before writing.
            get { return ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Adaptability); }
            // The write is immediate, and any sbyte from -128 to 127 is stored as given.
            set { ProcessManager.WriteSByte(value, MemoryAddress + SkillOffsets.Adaptability); }
        }

        /// <summary>
        /// Gets or sets the Ambition.
        /// </summary>
        public sbyte Ambition
        {
            get { return ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Ambition); }
            set { ProcessManager.WriteSByte(value, MemoryAddress + SkillOffsets.Ambition); }
        }

        /// <summary>
        /// Gets or sets the Loyalty.
        /// </summary>
        public sbyte Loyalty
        {
            get { return ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Loyalty); }
            set { ProcessManager.WriteSByte(value, MemoryAddress + SkillOffsets.Loyalty); }
        }

        /// <summary>
        /// Gets or sets the Pressure.
        /// </summary>
        public sbyte Pressure
        {
            get { return ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Pressure); }
            set { ProcessManager.WriteSByte(value, MemoryAddress + SkillOffsets.Pressure); }
        }

        /// <summary>
        /// Gets or sets the Professional.
        /// </summary>
        public sbyte Professional
        {
            get { return ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Professional); }
            set { ProcessManager.WriteSByte(value, MemoryAddress + SkillOffsets.Professional); }
        }

        /// <summary>
        /// Gets or sets the Sportsmanship.
        /// </summary>
        public sbyte Sportsmanship
        {
            // Sportsmanship reads and writes the offset named SkillOffsets.Sportmanship.
            get { return ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Sportmanship); }
            set { ProcessManager.WriteSByte(value, MemoryAddress + SkillOffsets.Sportmanship); }
        }

        /// <summary>
        /// Gets or sets the Temperament.
        /// </summary>
        public sbyte Temperament
        {
            get { return ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Temperament); }
            set { ProcessManager.WriteSByte(value, MemoryAddress + SkillOffsets.Temperament); }
        }

        /// <summary>
        /// Gets or sets the Controversy.
        /// </summary>
        public sbyte Controversy
        {
            get { return ProcessManager.ReadSByte(MemoryAddress + SkillOffsets.Controversy); }
            set { ProcessManager.WriteSByte(value, MemoryAddress + SkillOffsets.Controversy); }
        }
    }
}
