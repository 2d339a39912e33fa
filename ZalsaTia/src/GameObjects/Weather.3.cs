/*
 * Exposes a weather profile from process memory and the per-season figures under it. A Weather has
 * a read-only ID and Name and hands out four Season wrappers, each at the profile's address plus a
 * WeatherOffsets season offset. A Season adds a start day and three views, Wind, Precipitation and
 * Temperature, all built on the season's own address and reading their bytes through
 * SeasonOffsets. Each view's Valid checks that its bytes sum to exactly 100. Nothing is cached:
 * reads go back to memory and each sub-object getter builds a new wrapper.
 */
using System;
using System.Collections.Generic;
using ZalsaTia.Offsets;
using ZalsaTia.GameObjects;
using ZalsaTia.DataManagment;
using NORVATEC_Core.Managers;

namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// ID and Name have no setters, so edits to a profile go through the Season objects it returns.
    /// </summary>
    public class Weather : BaseObject
    {
        /// <summary>Initializes a new instance of the Weather class
        /// </summary>
        /// <param name="memoryAddress">The Memory address where the object begins</param>
        public Weather(Int32 memoryAddress)
            : base(memoryAddress)
        {

        }

        /// <summary>
        /// Gets the ID of the weather
        /// </summary>
        /// <value>The ID of the weather</value>
        public int ID
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + WeatherOffsets.ID);
            }
        }
        /// <summary>
        /// Gets the Name of the weather
        /// </summary>
        /// <value>The Name of the weather</value>
        public string Name
        {
            get
            {
                return ProcessManager.ReadString(MemoryAddress + WeatherOffsets.Name);
            }
        }
        /// <summary>
        /// Returns Name, so displaying a Weather triggers a memory read each time.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
        public List<Season> Seasons
        {
            get
            {
                // A new list is built on every access, in spring, summer, autumn, winter order.
                // Changes to the list itself are lost, but writes through a Season's properties
                // reach memory. The SeasonType given here is what Season.Name uses for its lookup.
                return new List<Season>() 
                { 
                    new Season(MemoryAddress + WeatherOffsets.Spring, SeasonType.Spring), 
                    new Season(MemoryAddress + WeatherOffsets.Summer, SeasonType.Summer),
                    new Season(MemoryAddress + WeatherOffsets.Autumn, SeasonType.Autumn),
                    new Season(MemoryAddress + WeatherOffsets.Winter, SeasonType.Winter)
                };
            }
        }
    }

    /// <summary>
    /// A season's block inside a weather profile. Type is not read from memory: only the
    /// two-argument constructor sets it, so a Season made with the one-argument constructor keeps
    /// the enum's default member and Name looks up that member.
    /// </summary>
    public class Season : BaseObject
    {
        public Season(Int32 memoryAddress)
            : base(memoryAddress)
        {

        }
        public Season(Int32 memoryAddress, SeasonType type)
            : base(memoryAddress)
        {
            this.Type = type;
        }
        public string Name
        {
            get
            {
                // The path is built from the enum's name: Type Summer gives
                // /MainWindow/Attributes/Weather/Seasons/Summer/@Name. The text therefore comes
                // from the language data, not from process memory.
                return LanguageManager.getString("/MainWindow/Attributes/Weather/Seasons/" + this.Type + "/@Name");
            }

        }
        /// <summary>
        /// A plain object property. Setting it changes only Name's lookup and writes nothing to the
        /// process.
        /// </summary>
        public SeasonType Type { get; set;}
        public Int16 StartDay
        {
            get
            {
                // A two-byte value, so StartDay can hold -32768 to 32767.
                return ProcessManager.ReadInt16(MemoryAddress + SeasonOffsets.StartDay);
            }
            set
            {
                ProcessManager.WriteInt16(value, MemoryAddress + SeasonOffsets.StartDay);
            }
        }
        public Wind Wind
        {
            get
            {                
                // Wind, Precipitation and Temperature are all built on the season's own address,
                // so their SeasonOffsets fields are measured from the season's start. Each access
                // returns a new wrapper.
                return new Wind(this.MemoryAddress);
            }
        }
        public Precipitation Precipitation
        {
            get
            {
                return new Precipitation(this.MemoryAddress);
            }
        }
        public Temperature Temperature
        {
            get
            {
                return new Temperature(this.MemoryAddress);
            }
        }
    }

    /// <summary>
    /// The wind bands of one season: five bytes that Valid requires to total 100.
    /// </summary>
    public class Wind : BaseObject
    {
        public Wind(Int32 memoryAddress)
            : base(memoryAddress)
        {

        }
        public byte Calm
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + SeasonOffsets.Calm);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + SeasonOffsets.Calm);
            }
        }
        public byte Breezy
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + SeasonOffsets.Breezy);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + SeasonOffsets.Breezy);
            }
        }
        public byte Gusty
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + SeasonOffsets.Gusty);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + SeasonOffsets.Gusty);
            }
        }
        public byte Strong
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + SeasonOffsets.Strong);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + SeasonOffsets.Strong);
            }
        }
        public byte Gale
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + SeasonOffsets.Gale);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + SeasonOffsets.Gale);
            }
        }

        public bool Valid
        {
            get
            {
                // Adding bytes promotes them to int, so the sum cannot wrap; the largest possible
                // is 5 × 255 = 1275. Only exactly 100 passes, for example 40+30+20+10+0. The
                // setters do not check this, so set every band first and then test Valid.
                int sum = this.Breezy + this.Calm + this.Gale + this.Gusty + this.Strong;
                if (sum == 100)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
    }

    /// <summary>
    /// Five precipitation bands of one season, checked by Valid in the same way as Wind.
    /// </summary>
    public class Precipitation : BaseObject
    {
        public Precipitation(Int32 memoryAddress)
            : base(memoryAddress)
        {

        }
        public byte Dry
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + SeasonOffsets.Dry);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + SeasonOffsets.Dry);
            }
        }
        public byte Wet
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + SeasonOffsets.Wet);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + SeasonOffsets.Wet);
            }
        }
        public byte Drizzle
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + SeasonOffsets.Drizzle);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + SeasonOffsets.Drizzle);
            }
        }
        public byte Shower
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + SeasonOffsets.Shower);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + SeasonOffsets.Shower);
            }
        }
        public byte DownPour
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + SeasonOffsets.DownPour);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + SeasonOffsets.DownPour);
            }
        }

        public bool Valid
        {
            get
            {
                // For example, Dry 50, Wet 20, Drizzle 15, Shower 10 and DownPour 5 give 100 and
                // pass. Raising Dry alone to 51 fails until another band drops by 1.
                int sum = this.DownPour + this.Drizzle + this.Dry + this.Shower + this.Wet;
                if (sum == 100)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
    }

    /// <summary>
    /// Seven temperature bands; unlike Wind and Precipitation, Valid here sums seven bytes.
    /// </summary>
    public class Temperature : BaseObject
    {
        public Temperature(Int32 memoryAddress)
            : base(memoryAddress)
        {

        }
        public byte Freezing
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + SeasonOffsets.Freezing);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + SeasonOffsets.Freezing);
            }
        }
        public byte Cold
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + SeasonOffsets.Cold);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + SeasonOffsets.Cold);
            }
        }
        public byte Mild
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + SeasonOffsets.Mild);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + SeasonOffsets.Mild);
            }
        }
        public byte Fine
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + SeasonOffsets.Fine);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + SeasonOffsets.Fine);
            }
        }
        public byte Warm
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + SeasonOffsets.Warm);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + SeasonOffsets.Warm);
            }
        }
        public byte Hot
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + SeasonOffsets.Hot);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + SeasonOffsets.Hot);
            }
        }
        public byte VeryHot
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + SeasonOffsets.VeryHot);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + SeasonOffsets.VeryHot);
            }
        }
        public bool Valid
        {
            get
            {
                // An int sum of seven bytes, at most 7 × 255 = 1785. Only exactly 100 passes, so
                // the seven bands must split 100 between them.
                int sum = this.Cold + this.Fine + this.Freezing + this.Hot + this.Mild + this.VeryHot + this.Warm;
                if (sum == 100)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
    }
}
