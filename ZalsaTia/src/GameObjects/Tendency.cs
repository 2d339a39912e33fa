/*
 * Treats two consecutive bytes in game memory as one tendency. The first byte is the type and the
 * second is its value. Both are read and written unchanged, with no offset table.
 */
using System;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;
using ZalsaTia.Converters;
using System.Windows.Forms;

namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// Represents a <see cref="BaseObject"/> that represents a <see cref="Tendency"/> instance
    /// </summary>
    public class Tendency : BaseObject
    {
        /// <summary>
        /// Initialize a new instnace of the <see cref="Tendency"/> class
        /// </summary>
        /// <param name="memoryAddress">A <see cref="Int32"/> which represents the memory address of the current object</param>
        public Tendency(Int32 memoryAddress)
            : base(memoryAddress)
        {
        }

        /// <summary>
        /// Gets or sets the type
        /// </summary>
        public Byte Type
        {
            get
            {
				// Type sits at offset 0, so it is the byte at the object's base address itself.
				return ProcessManager.ReadByte(MemoryAddress);
            }
            set
            {
				ProcessManager.WriteByte(value, MemoryAddress);
            }
        }

		/// <summary>
        /// Gets or sets the value
        /// </summary>
        public Byte Value
        {
			get
            {
                // Value is the byte right after Type, at base plus 1, so the record is two bytes
                // wide.
                return ProcessManager.ReadByte(MemoryAddress + 0x1);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + 0x1);
            }
        } 
    }
}
