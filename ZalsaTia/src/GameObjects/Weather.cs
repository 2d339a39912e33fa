/*
 * Wraps one weather record in game memory, exposing its ID and name read-only and its four seasons
 * as sub-records embedded in the record.
 */
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;
using System.Collections.Generic;

namespace ZalsaTia.GameObjects
{
    public class Weather : BaseObject
    {
        public Weather(int memoryAddress) :
            base(memoryAddress)
        {
        }

        #region Getters Setters

        /// <summary>
        /// ID and Name have no setters, so these fields can only be read.
        /// </summary>
        public int ID
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + WeatherOffsets.ID);
            }
        }

        public string Name
        {
            get
            {
                return ProcessManager.ReadString(MemoryAddress + WeatherOffsets.Name, null);
            }
        }

        #endregion Getters Setters

        #region ToString
        public override string ToString()
        {
            return Name;
        }

        #endregion ToString

        /// <summary>
        /// Each read builds four new Season objects, from spring to winter, each pointed at the
        /// record base plus that season's offset. Because the seasons sit inside the weather
        /// record, building the list reads nothing from memory.
        /// </summary>
        public List<Season> Seasons
        {
            get
            {
                return new List<Season> { new Season(MemoryAddress + WeatherOffsets.Spring, SeasonType.Spring),
                                   new Season(MemoryAddress + WeatherOffsets.Summer, SeasonType.Summer),
                                   new Season(MemoryAddress + WeatherOffsets.Autumn, SeasonType.Autumn),
                                   new Season(MemoryAddress + WeatherOffsets.Winter, SeasonType.Winter)};
            }
        }
    }
}
