/*
 * Wraps a pointer to an agreement. Reading builds a new Agreement from the int at MemoryAddress,
 * and writing stores the given agreement's memory address there.
 */
using ZalsaTia.DataManagment;

namespace ZalsaTia.GameObjects
{
    public class AgreementInfo : BaseObject
    {
        public AgreementInfo(int memoryAddress) : base(memoryAddress) { }
        public Agreement Agreement
        {
            get { return new Agreement(ProcessManager.ReadInt32(MemoryAddress)); }
            set { ProcessManager.WriteInt32(value.MemoryAddress, MemoryAddress); }
        }
    }
}
