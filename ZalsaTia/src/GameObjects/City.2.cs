/*
 * Presents one city record in another process's memory as a set of properties, each of which reads
 * or writes its field at MemoryAddress plus a CityOffsets offset through ProcessManager. No values
 * are cached, so every get reflects the current memory and every set takes effect at once. Fields
 * for Nation, LocalRegion and Weather hold addresses of other records: the getters wrap the stored
 * address in a new object, and the setters write the given object's address back.
 */
using System;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
    public class City : BaseObject
    {
        /// <summary>
        /// Only keeps the address; nothing is read until a property is accessed.
        /// </summary>
        public City(int memoryAddress)
            : base(memoryAddress)
        {
        }

        public string Name
        {
            get { return ProcessManager.ReadString(MemoryAddress + CityOffsets.Name); }
        }

        public int ID
        {
            get { return ProcessManager.ReadInt32(MemoryAddress + CityOffsets.ID); }
        }

        public Nation Nation
        {
            // Each call builds a new Nation from the stored address, so two reads give distinct
            // objects even when they point at the same record.
            get { return new Nation(ProcessManager.ReadInt32(MemoryAddress + CityOffsets.Country)); }
            // The write helpers take the value first and the target address second; here the value
            // is the nation's own address.
            set { ProcessManager.WriteInt32(value.MemoryAddress, MemoryAddress + CityOffsets.Country); }
        }

        public float Latitude
        {
            get { return ProcessManager.ReadFloat(MemoryAddress + CityOffsets.Latitude); }
            set { ProcessManager.WriteFloat(value, MemoryAddress + CityOffsets.Latitude); }
        }

        public float Longitude
        {
            get { return ProcessManager.ReadFloat(MemoryAddress + CityOffsets.Longitude); }
            set { ProcessManager.WriteFloat(value, MemoryAddress + CityOffsets.Longitude); }
        }

        public short Altitude
        {
            get { return (short) ProcessManager.ReadInt16(MemoryAddress + CityOffsets.Altitude); }
            set { ProcessManager.WriteInt16(value, MemoryAddress + CityOffsets.Altitude); }
        }

        public sbyte InhabintantsRange
        {
            get { return ProcessManager.ReadSByte(MemoryAddress + CityOffsets.InhabintantsRange); }
            set { ProcessManager.WriteSByte(value, MemoryAddress + CityOffsets.InhabintantsRange); }
        }

        public sbyte Atraction
        {
            get { return ProcessManager.ReadSByte(MemoryAddress + CityOffsets.Atraction); }
            set { ProcessManager.WriteSByte(value, MemoryAddress + CityOffsets.Atraction); }
        }

        public LocalRegion LocalRegion
        {
            get { return new LocalRegion(ProcessManager.ReadInt32(MemoryAddress + CityOffsets.LocalRegion)); }
            set
            {
                // A null region is ignored, leaving the current reference in memory unchanged.
                if (value != null)
                {
                    ProcessManager.WriteInt32(value.MemoryAddress, MemoryAddress + CityOffsets.LocalRegion);
                }
            }
        }

        public Weather Weather
        {
            get { return new Weather(ProcessManager.ReadInt32(MemoryAddress + CityOffsets.Weather)); }
            set
            {
                // Same null rule as LocalRegion: null leaves the stored weather reference as it
                // was.
                if (value != null)
                {
                    ProcessManager.WriteInt32(value.MemoryAddress, MemoryAddress + CityOffsets.Weather);
                }
            }
        }

        public override string ToString()
        {
            // Reads the name from memory on each call, so the text follows any change in the
            // process.
            return Name;
        }

        /// <summary>
        /// Sorting orders cities by their live names using the culture-aware string comparison; obj
        /// must be a City, as any other type fails the cast with InvalidCastException.
        /// </summary>
        public override int CompareTo(object obj)
        {
            City city = (City) obj;
            return this.Name.CompareTo(city.Name);
        }
    }
}
