/*
 * Wraps one agreement record at a memory address, giving read-only access to its ID and name at
 * AgreementOffsets positions; ToString returns the name.
 */
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
    public class Agreement : BaseObject
    {
        public Agreement(int memoryAddress)
            : base(memoryAddress)
        { }

        public int ID { get { return ProcessManager.ReadInt32(this.MemoryAddress + AgreementOffsets.ID); } }

        public string Name
        {
            get
            {
                return ProcessManager.ReadString(this.MemoryAddress + AgreementOffsets.Name, null);
            }
        }

        public override string ToString()
        {
            return this.Name;
        }
    }
}
