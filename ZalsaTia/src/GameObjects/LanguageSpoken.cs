/*
 * Views one spoken-language entry in game memory as a pointer to a language plus a one-byte level.
 * Both are read or written directly at LanguageSpokenOffsets offsets on every access. ToString
 * combines the two.
 */
using System;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;
using ZalsaTia.Converters;
using System.Windows.Forms;

namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// Represents a <see cref="BaseObject"/> that represents a <see cref="LanguageSpoken"/> instance
    /// </summary>
    public class LanguageSpoken : BaseObject
    {
        /// <summary>
        /// Initialize a new instnace of the <see cref="LanguageSpoken"/> class
        /// </summary>
        /// <param name="memoryAddress">A <see cref="Int32"/> which represents the memory address of the current object</param>
        public LanguageSpoken(Int32 memoryAddress)
            : base(memoryAddress)
        {
        }

        /// <summary>
        /// Gets or sets the Language
        /// </summary>
        public Language Language
        {
            get
            {
                // The stored 32-bit value is treated as the language's address, and each get wraps
                // it in a new Language without any check.
                return new Language(ProcessManager.ReadInt32(MemoryAddress + LanguageSpokenOffsets.Language));
            }
            set
            {
                // Only the language's MemoryAddress is written, so the entry points at the
                // existing language rather than copying it.
                ProcessManager.WriteInt32(value.MemoryAddress, MemoryAddress + LanguageSpokenOffsets.Language);
            }
        }

        /// <summary>
        /// Gets or sets the Value
        /// </summary>
        public Byte Value
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + LanguageSpokenOffsets.Value);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + LanguageSpokenOffsets.Value);
            }
        }

        /// <summary>
        /// Returns the language and spoken value as an string
        /// </summary>
        /// <returns>A <see cref="System.String"/> which contains the language and spoken value</returns>
        public override string ToString()
        {
            // This makes two live reads from game memory. It joins the Language's own string form
            // and the level number, so a level of 15 gives the language text followed by " - 15".
            return this.Language + " - " + this.Value;
        }

    }
}
