/*
 * Reads and writes a language record in process memory: an int ID, a string name and two byte
 * ratings, all at LanguageOffsets positions from MemoryAddress.
 */
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
	public class Language:BaseObject
	{
		public Language(int memoryAddress) :base(memoryAddress){}
		
		public int ID {
			get { return ProcessManager.ReadInt32(MemoryAddress + LanguageOffsets.ID); }
			set { ProcessManager.WriteInt32(value, MemoryAddress + LanguageOffsets.ID); }
		}
		/// <summary>
		/// Read-only; the string is decoded by ProcessManager.ReadString from process memory on
		/// each access.
		/// </summary>
		public string Name {
			get { return ProcessManager.ReadString(MemoryAddress + LanguageOffsets.Name); }
		}
		public byte Influence{
			get { return ProcessManager.ReadByte(MemoryAddress + LanguageOffsets.Influence); }
			set { ProcessManager.WriteByte(value, MemoryAddress + LanguageOffsets.Influence); }
		}
		public byte Difficulty {
			get { return ProcessManager.ReadByte(MemoryAddress + LanguageOffsets.Difficulty); }
			set { ProcessManager.WriteByte(value, MemoryAddress + LanguageOffsets.Difficulty); }
		}
		
		/// <summary>
		/// Uses Name, so each call reads the name from memory again.
		/// </summary>
		public override string ToString() {
			return Name; }
	}
}
