/*
 * Wraps one city record in the game's memory, turning each property into a live read or write at
 * the record's base address plus a CityOffsets field offset. Nothing is cached, so every access
 * reflects the game's current state. Scalar fields are read and written directly. The Nation,
 * LocalRegion and Weather slots hold the address of another record, so their getters wrap the
 * stored address in a new object and their setters write that object's own base address back.
 * Cities print and sort by their name.
 */
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
    public class City : BaseObject
    {
        /// <summary>
        /// BaseObject keeps the address as MemoryAddress, and every property adds its offset to it,
        /// so it must point at the start of a city record.
        /// </summary>
        public City(int memoryAddress) :
            base(memoryAddress)
        {
        }

        #region Getters Setters

        public string Name
        {
            get
            {
                return ProcessManager.ReadString(MemoryAddress + CityOffsets.Name, null);
            }
        }

        public int ID
        {
            get { return ProcessManager.ReadInt32(MemoryAddress + CityOffsets.ID); }
        }

        public Nation Nation
        {
            // The slot holds the nation record's address, so each read builds a new Nation wrapper
            // around it.
            get { return new Nation(ProcessManager.ReadInt32(MemoryAddress + CityOffsets.Country)); }
            // Stores the given nation's base address, not an ID, which is what the getter reads
            // back.
            set { ProcessManager.WriteInt32(value.MemoryAddress, MemoryAddress + CityOffsets.Country); }
        }

        /// <summary>
        /// Represents the latitude of this city
        /// </summary>
        public float Latitude
        {
            get { return ProcessManager.ReadFloat(MemoryAddress + CityOffsets.Latitude); }
            set { ProcessManager.WriteFloat(value, MemoryAddress + CityOffsets.Latitude); }
        }

        /// <summary>
        /// Represents the longitude of this city
        /// </summary>
        public float Longitude
        {
            get { return ProcessManager.ReadFloat(MemoryAddress + CityOffsets.Longitude); }
            set { ProcessManager.WriteFloat(value, MemoryAddress + CityOffsets.Longitude); }
        }

        /// <summary>
        /// Represents the altitude of this city
        /// </summary>
        public short Altitude
        {
            // Altitude is a 16-bit field, so only values from -32768 to 32767 can be stored.
            get { return ProcessManager.ReadInt16(MemoryAddress + CityOffsets.Altitude); }
            set { ProcessManager.WriteInt16(value, MemoryAddress + CityOffsets.Altitude); }
        }

        /// <summary>
        /// Represents the inhabitant range of this city
        /// </summary>
        public sbyte InhabintantsRange
        {
            // Signed byte, so the range is stored as a value from -128 to 127; Atraction below has
            // the same limit.
            get { return ProcessManager.ReadSByte(MemoryAddress + CityOffsets.InhabintantsRange); }
            set { ProcessManager.WriteSByte(value, MemoryAddress + CityOffsets.InhabintantsRange); }
        }

        /// <summary>
        /// Represents the atraction of this city
        /// </summary>
        public sbyte Atraction
        {
            get { return ProcessManager.ReadSByte(MemoryAddress + CityOffsets.Atraction); }
            set { ProcessManager.WriteSByte(value, MemoryAddress + CityOffsets.Atraction); }
        }

        /// <summary>
        /// Represents the region of this city
        /// </summary>
        public LocalRegion LocalRegion
        {
            get { return new LocalRegion(ProcessManager.ReadInt32(MemoryAddress + CityOffsets.LocalRegion)); }
            // A null region is ignored, and the stored address stays as it was.
            set { if (value != null) ProcessManager.WriteInt32(value.MemoryAddress, MemoryAddress + CityOffsets.LocalRegion); }
        }

        /// <summary>
        /// Represents the weather of this city
        /// </summary>
        public Weather Weather
        {
            get { return new Weather(ProcessManager.ReadInt32(MemoryAddress + CityOffsets.Weather)); }
            // Linked by address in the same way as the region; null leaves the current weather
            // unchanged.
            set { if (value != null) ProcessManager.WriteInt32(value.MemoryAddress, MemoryAddress + CityOffsets.Weather); }
        }

        #endregion Getters Setters

        #region ToString
        public override string ToString()
        {
            return Name;
        }

        #endregion ToString

        /// <summary>
        /// Orders cities by name using string.CompareTo, which is culture-sensitive, so "Bath"
        /// sorts before "York"; an argument that is not a City throws InvalidCastException at the
        /// cast.
        /// </summary>
        public override int CompareTo(object obj)
        {
            City c = (City)obj;
            return Name.CompareTo(c.Name);
        }
    }
}
