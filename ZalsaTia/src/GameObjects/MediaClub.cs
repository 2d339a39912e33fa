/*
 * Links a media source entry to a club through the club ID stored in game memory, and reads a URL
 * from the same record.
 */
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
    public class MediaClub : BaseObject
    {
        public MediaClub(int memoryAddress)
            : base(memoryAddress)
        { }

        public Club Club
        {
            // Matches the stored ID against ObjectManager.Clubs with a linear search; Find returns
            // null when no club has that ID.
            get { int clubID = ProcessManager.ReadInt32(MemoryAddress + MediaClubOffsets.ClubID); return ObjectManager.Clubs.Find(c => c.ID.Equals(clubID)); }
            set 
            { 
                // A null club is ignored; otherwise the ID is written to two adjacent 32-bit
                // slots, at the offset and four bytes after it.
                if (value != null) 
                {
                    ProcessManager.WriteInt32(value.ID, MemoryAddress + MediaClubOffsets.ClubID);
                    ProcessManager.WriteInt32(value.ID, MemoryAddress + MediaClubOffsets.ClubID + 4);
                }
            }
        }
        public string URL { get { return ProcessManager.ReadString(MemoryAddress + MediaClubOffsets.URL); } }

        public override string ToString()
        {
            string url = URL;
            if (string.IsNullOrEmpty(url)) return System.Convert.ToString(Club);
            // For example, a club with a URL set shows as the club, a dash and then the URL.
            return Club + " - " + URL;
        }
    }
}
