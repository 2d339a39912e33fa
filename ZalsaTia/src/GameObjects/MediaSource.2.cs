/*
 * Exposes a media source record in process memory as a read-only ID, name and URL, each read on
 * access.
 */
using ZalsaTia.DataManagment;


namespace ZalsaTia.GameObjects
{
	public class MediaSource : BaseObject
	{
		public MediaSource(int memoryAddress) :base(memoryAddress){}
		
		public int ID
        {
            get { return ProcessManager.ReadInt32(MemoryAddress + Offsets.MediaSourcesOffsets.ID); }
        }
        public string Name
        {
            get { return ProcessManager.ReadString(MemoryAddress + Offsets.MediaSourcesOffsets.Name); }
        }

        /// <summary>
        /// Read-only string decoded from process memory each time.
        /// </summary>
        public string URL
        {
            get
            {
                return ProcessManager.ReadString(MemoryAddress + Offsets.MediaSourcesOffsets.URL);
            }
        }

        #region Overrides

        public override string ToString()
        {
            return Name;
        }


        #endregion
	}
}
