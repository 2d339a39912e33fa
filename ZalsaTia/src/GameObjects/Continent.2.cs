/*
 * Wraps a continent record in game memory. It reads the name at an offset, sorts continents by
 * name and treats two wrappers as equal when they share a record address.
 */
using System;
using System.Windows;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
    public class Continent : BaseObject
    {
        /// <summary>
        /// Storage class for Continent
        /// </summary>
        /// <param name="memoryAddress"></param>
        public Continent(int memoryAddress)
            : base(memoryAddress)
        {
        }

        /// <summary>
        /// Return the Continent's name
        /// </summary>
        public string Name
        {
            get
            {
                // A zero or negative address gives an empty name without reading memory, and a
                // null read also becomes empty.
                if (MemoryAddress > 0)
                    return ProcessManager.ReadString(MemoryAddress + ContinentOffsets.ContinentName) ?? "";
                return "";
            }
        }

        public override int CompareTo(object obj)
        {
            //return the result based on size compare
            Continent Continent = (Continent)obj;
            // Sorts alphabetically by name, and obj must be a Continent or the cast throws.
            return Name.CompareTo(Continent.Name);
        }

        public override bool Equals(object obj)
        {
            // Equality ignores the name and compares only the record addresses.
            return MemoryAddress == ((Continent)obj).MemoryAddress;
        }

        public override string ToString()
        {
            if (Name != "")
                return Name;

            return "";
        }

        public bool Equals(Continent obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
