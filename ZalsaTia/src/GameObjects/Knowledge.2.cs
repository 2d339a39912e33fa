/*
 * Views a nation-knowledge record in process memory as a pointer to a Nation and a single value
 * byte.
 */
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
	public class Knowledge:BaseObject
	{
		public Knowledge(int memoryAddress) :base(memoryAddress){}
		
		/// <summary>
		/// The stored int is a pointer, wrapped as a new Nation on each get; the setter stores the
		/// nation's address, so passing null throws.
		/// </summary>
		public Nation Country {
			get { return new Nation(ProcessManager.ReadInt32(MemoryAddress + KnowledgeOffsets.Country)); }
			set { ProcessManager.WriteInt32(value.MemoryAddress, MemoryAddress + KnowledgeOffsets.Country); }
		}
		public byte Value {
			get { return ProcessManager.ReadByte(MemoryAddress + KnowledgeOffsets.Value); }
			set { ProcessManager.WriteByte(value, MemoryAddress + KnowledgeOffsets.Value); }
		}
		
	}
}
