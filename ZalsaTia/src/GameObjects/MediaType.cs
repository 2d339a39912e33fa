/*
 * Reads and writes a media type as a single byte at the object's own address.
 */
using ZalsaTia.DataManagment;

namespace ZalsaTia.GameObjects
{
    public class MediaType : BaseObject
    {
        public MediaType(int memoryAddress)
            : base(memoryAddress)
        { }

        public MediaTypes Type
        {
            // A byte with no matching MediaTypes name is still cast, and ToString then shows its
            // number instead of a name.
            get { return (MediaTypes)ProcessManager.ReadByte(MemoryAddress); }
            set
            {
                ProcessManager.WriteByte((byte)value, MemoryAddress);
            }
        }

        public override string ToString()
        {
            return Type.ToString();
        }
    }
}
