/*
 * Gives read and write access to one weather season in game memory, found by its base address.
 */
using NORVATEC_Core.Managers;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
    public class Season : BaseObject
    {
        public Season(int memoryAddress)
            : base(memoryAddress)
        {
        }
        public Season(int memoryAddress, SeasonType type)
            : base(memoryAddress)
        {
            Type = type;
        }

        /// <summary>
        /// The display name is looked up in the language file under a path built from the name of
        /// the Type value.
        /// </summary>
        public string Name { get { return LanguageManager.getString("/MainWindow/Attributes/Weather/Seasons/" + Type + "/@Name"); } }
        public SeasonType Type { get; set; }
        public short StartDay
        {
            // Read and written as a 16-bit value directly in memory on each access, with no
            // caching.
            get { return ProcessManager.ReadInt16(MemoryAddress + SeasonOffsets.StartDay); }
            set { ProcessManager.WriteInt16(value, MemoryAddress + SeasonOffsets.StartDay); }
        }
        /// <summary>
        /// Each access builds a new view over the same base address as the season.
        /// </summary>
        public Wind Wind { get { return new Wind(MemoryAddress); } }
        public Precipitation Precipitation { get { return new Precipitation(MemoryAddress); } }
        public Temperature Temperature { get { return new Temperature(MemoryAddress); } }
    }
}
