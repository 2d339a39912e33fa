/*
 * Pairs a pointer to a Language record with a percentage byte, both kept in process memory.
 */
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
	public class LanguageKnowledge:BaseObject
	{
		public LanguageKnowledge(int memoryAddress) :base(memoryAddress){}
		
		/// <summary>
		/// Each get wraps the stored pointer in a new Language; the setter writes
		/// value.MemoryAddress, so null throws.
		/// </summary>
		public Language Language {
			get { return new Language(ProcessManager.ReadInt32(MemoryAddress + LanguageKnowledgeOffsets.Language)); }
			set { ProcessManager.WriteInt32(value.MemoryAddress, MemoryAddress + LanguageKnowledgeOffsets.Language); }
		}
		public byte Percetage {
			get { return ProcessManager.ReadByte(MemoryAddress + LanguageKnowledgeOffsets.Percentage); }
			set { ProcessManager.WriteByte(value, MemoryAddress + LanguageKnowledgeOffsets.Percentage); }
		}
		
		/// <summary>
		/// Gives the language name followed by the byte, for example "Name - 80".
		/// </summary>
		public override string ToString() {
			return Language + " - "+ Percetage;}
	}
}
