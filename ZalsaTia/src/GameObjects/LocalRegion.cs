/*
 * Wraps one local region record in the game's memory. The ID and name are read-only and the
 * population can be changed. The language and nation links are pointers stored in the record: they
 * can be read as wrappers or repointed.
 */
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
    public class LocalRegion : BaseObject
    {
        public LocalRegion(int memoryAddress)
            : base(memoryAddress)
        { }

        public int ID { get { return ProcessManager.ReadInt32(this.MemoryAddress + LocalRegionOffsets.ID); } }

        public string Name
        {
            get
            {
                return ProcessManager.ReadString(this.MemoryAddress + LocalRegionOffsets.Name, null);
            }
        }

        public int Population
        {
            get
            {
                return ProcessManager.ReadInt32(this.MemoryAddress + LocalRegionOffsets.Population);
            }
            set
            {
                ProcessManager.WriteInt32(value, this.MemoryAddress + LocalRegionOffsets.Population);
            }
        }

        public Language Language
        {
            get
            {
                int ptrAddress = ProcessManager.ReadInt32(this.MemoryAddress + LocalRegionOffsets.Language);
                // Unlike the pointer properties of MediaSource, there is no zero check here, so a
                // record with a zero language pointer still gives a Language wrapper at address 0;
                // Nation works the same way.
                return new Language(ptrAddress);
            }
            set
            {
                // Only null is skipped: a wrapper whose address is zero would be written as a zero
                // pointer.
                if (value != null)
                    ProcessManager.WriteInt32(value.MemoryAddress, this.MemoryAddress + LocalRegionOffsets.Language);
            }
        }

        public Nation Nation
        {
            get
            {
                int ptrAddress = ProcessManager.ReadInt32(this.MemoryAddress + LocalRegionOffsets.Nation);
                return new Nation(ptrAddress);
            }
            set
            {
                if (value != null)
                    ProcessManager.WriteInt32(value.MemoryAddress, this.MemoryAddress + LocalRegionOffsets.Nation);
            }
        }

        public override string ToString()
        {
            return this.Name;
        }
    }
}
