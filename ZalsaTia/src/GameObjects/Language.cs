/*
 * Wraps one language record in game memory, reading and writing each field at the base address
 * plus a LanguageOffsets offset on every access. Unlike the city and weather records, the ID here
 * can be written, while the name stays read-only.
 */
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
    public class Language : BaseObject
    {
        /// <summary>
        /// The address must be the start of a language record; BaseObject keeps it as
        /// MemoryAddress.
        /// </summary>
        public Language(int memoryAddress)
            : base(memoryAddress)
        {
        }

        #region GettersSetter

        /// <summary>
        /// Represents the ID of this language
        /// </summary>
        public int ID
        {
            get { return ProcessManager.ReadInt32(MemoryAddress + LanguageOffsets.ID); }
            // Overwrites the stored identifier in place; no other field is touched.
            set { ProcessManager.WriteInt32(value, MemoryAddress + LanguageOffsets.ID); }
        }

        /// <summary>
        /// Represents the name of this language
        /// </summary>
        public string Name
        {
            get { return ProcessManager.ReadString(MemoryAddress + LanguageOffsets.Name, null); }
        }

        /// <summary>
        /// Represents the national languages influence on this language
        /// </summary>
        public byte Influence
        {
            // Stored as a single unsigned byte, so influence is limited to 0 to 255; Difficulty
            // has the same range.
            get { return ProcessManager.ReadByte(MemoryAddress + LanguageOffsets.Influence); }
            set { ProcessManager.WriteByte(value, MemoryAddress + LanguageOffsets.Influence); }
        }

        /// <summary>
        /// Represents the difficulty of fluency for this language
        /// </summary>
        public byte Difficulty
        {
            get { return ProcessManager.ReadByte(MemoryAddress + LanguageOffsets.Difficulty); }
            set { ProcessManager.WriteByte(value, MemoryAddress + LanguageOffsets.Difficulty); }
        }
        #endregion GettersSetter

        #region ToString
        /// <summary>
        /// Returns the name as read live, so lists show whatever the game currently holds.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        #endregion ToString
    }
}
