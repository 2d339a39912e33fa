/*
 * Views a local region record in process memory: read-only ID and name, a writable population, and
 * pointers to a Language and a Nation.
 */
using ZalsaTia.DataManagment;


namespace ZalsaTia.GameObjects
{
    public class LocalRegion : BaseObject
    {
        public LocalRegion(int memoryAddress) :base(memoryAddress){}

        public int ID
        {
            get { return ProcessManager.ReadInt32(MemoryAddress + Offsets.LocalRegionOffsets.ID); }
        }
        public string Name
        {
            get { return ProcessManager.ReadString(MemoryAddress + Offsets.LocalRegionOffsets.Name); }
        }

        public int Population
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + Offsets.LocalRegionOffsets.Population);
            }
            set
            {
                ProcessManager.WriteInt32(value, MemoryAddress + Offsets.LocalRegionOffsets.Population);
            }
        }

        /// <summary>
        /// Wraps any stored pointer, 0 included, without the positive check that League uses. A
        /// null assignment is ignored and leaves memory unchanged.
        /// </summary>
        public Language Language
        {
            get
            {
                int memoryAddress = ProcessManager.ReadInt32(MemoryAddress + Offsets.LocalRegionOffsets.Language);
                return new Language(memoryAddress);
            }
            set
            {
                if (value != null)
                {
                    ProcessManager.WriteInt32(value.MemoryAddress, MemoryAddress + Offsets.LocalRegionOffsets.Language);
                }
            }
        }

        /// <summary>
        /// Same rules as Language: no check on read, and null writes are skipped.
        /// </summary>
        public Nation Nation
        {
            get
            {
                int memoryAddress = ProcessManager.ReadInt32(MemoryAddress + Offsets.LocalRegionOffsets.Nation);
                return new Nation(memoryAddress);
            }
            set
            {
                if (value != null)
                {
                    ProcessManager.WriteInt32(value.MemoryAddress, MemoryAddress + Offsets.LocalRegionOffsets.Nation);
                }
            }
        }		

        #region Overrides

        /// <summary>
        /// Reads the name from memory on every call.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        
        #endregion

    }
}
