/*
 * Wraps a continent record at a memory address in the running game. It reads the id and name
 * through ProcessManager on every access rather than caching them.
 */
using System;
using ZalsaTia.Offsets;
using ZalsaTia.DataManagment;

namespace ZalsaTia.GameObjects
{
	public class Continent : BaseObject
	{
		public Continent(int memoryAddress) : base(memoryAddress)
		{			  
		}

		public int ID
		{
			get
			{                
                return ProcessManager.ReadInt32(MemoryAddress + 0x14);
			}			
		}

        public string Name
        {
            get
            {
                // An address of zero or less, or a null read, gives an empty name, so sorting and
                // display never see null.
                if (MemoryAddress > 0) return ProcessManager.ReadString(MemoryAddress + ContinentOffsets.ContinentName) ?? "";
                return "";
            }
        }

        #region Overrides
		public override int CompareTo(object obj)
		{
			// Throws InvalidCastException if obj is not a Continent. The names compare
			// culture-sensitively.
			Continent com = (Continent)obj;
			return this.Name.CompareTo(com.Name);
		}

        public override bool Equals(object obj)
        {
            if (obj is int)
            {
                int o = (int)obj;
                // Ints under 1000 are taken as ids and larger ones as addresses, so Equals(3)
                // matches ID 3 and Equals(0x500000) matches that MemoryAddress. A null obj, or one
                // that is neither an int nor a Continent, throws on the cast.
                if (o < 1000)
                {
                    if (ID == o) 
                        return true;
                }
                else if (MemoryAddress == o) 
                    return true;
            }
            else if (MemoryAddress == ((Continent)obj).MemoryAddress)
                return true;
            return false;
        }

		public override string ToString()
		{
            if (this.Name != "")
            {
                return this.Name;
            }
            return "";
		}

        public bool Equals(Continent obj)
        {
            return base.Equals((BaseObject)obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion   
	}
}
