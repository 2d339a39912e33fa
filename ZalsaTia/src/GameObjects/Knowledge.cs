/*
 * Views one knowledge entry in game memory as a pair: a pointer to a nation and a one-byte level.
 * Both are read or written directly at offsets from KnowledgeOffsets on every access.
 */
using System;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;
using ZalsaTia.Converters;
using System.Windows.Forms;

namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// Represents a <see cref="BaseObject"/> that represents a <see cref="Knowledge"/> instance
    /// </summary>
    public class Knowledge : BaseObject
    {
        /// <summary>
        /// Initialize a new instnace of the <see cref="Knowledge"/> class
        /// </summary>
        /// <param name="memoryAddress">A <see cref="Int32"/> which represents the memory address of the current object</param>
        public Knowledge(Int32 memoryAddress)
            : base(memoryAddress)
        {
        }

        /// <summary>
        /// Gets or sets the country
        /// </summary>
        public Nation Country
        {
            get
            {
                // The stored 32-bit value is used as the address of a nation, and each get builds
                // a fresh Nation wrapper around it without checking it.
                return new Nation(ProcessManager.ReadInt32(MemoryAddress + KnowledgeOffsets.Country));
            }
            set
            {
                // Only the nation's MemoryAddress is stored, so the entry points at the existing
                // nation object rather than holding a copy.
                ProcessManager.WriteInt32(value.MemoryAddress, MemoryAddress + KnowledgeOffsets.Country);
            }
        }
	
	    /// <summary>
        /// Gets or sets the value
        /// </summary>
        public Byte Value
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + KnowledgeOffsets.Value);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + KnowledgeOffsets.Value);
            }
        }
    }
}
