/*
 * Maps a spoken-language record in process memory: a raw player pointer, a pointer to a Language
 * and a value byte.
 */
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
	public class LanguageSpoken:BaseObject
	{
		public LanguageSpoken(int memoryAddress) :base(memoryAddress){}
		
		/// <summary>
		/// Kept as a bare int address rather than wrapped in an object; writes store whatever
		/// number is given.
		/// </summary>
		public int PlayerUsedAddress  { 
			get { return ProcessManager.ReadInt32(MemoryAddress + LanguageSpokenOffsets.Player); }
			set { ProcessManager.WriteInt32(value, MemoryAddress + LanguageSpokenOffsets.Player); }
		}
		/// <summary>
		/// Each get builds a new Language from the stored pointer; setting null throws on
		/// value.MemoryAddress.
		/// </summary>
		public Language Language {
			get { return new Language(ProcessManager.ReadInt32(MemoryAddress + LanguageSpokenOffsets.Language)); }
			set { ProcessManager.WriteInt32(value.MemoryAddress, MemoryAddress + LanguageSpokenOffsets.Language); }
		}
		public byte Value {
			get { return ProcessManager.ReadByte(MemoryAddress + LanguageSpokenOffsets.Value); }
			set { ProcessManager.WriteByte(value, MemoryAddress + LanguageSpokenOffsets.Value); }
		}
		
		/// <summary>
		/// Formats as the language name, a dash, then the value byte.
		/// </summary>
		public override string ToString() {
			return Language + " - "+ Value;}
	}
}
