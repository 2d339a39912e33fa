/*
 * Wraps one media outlet record in the game's memory, found by its base address, and reads or
 * writes each field at that address plus a fixed offset from MediaSourcesOffsets. Nothing is
 * cached: every get goes back to memory and every set changes the game's data at once. Pointer
 * fields come back as new wrapper objects, or as null when the stored pointer is zero. List fields
 * are rebuilt on each call from an array pointer and an element count.
 */
using System.Collections.Generic;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
    public class MediaSource : BaseObject
    {
        public MediaSource(int memoryAddress)
            : base(memoryAddress)
        { }

        public int ID { get { return ProcessManager.ReadInt32(this.MemoryAddress + MediaSourcesOffsets.ID); } }

        public string Name
        {
            get
            {
                return ProcessManager.ReadString(this.MemoryAddress + MediaSourcesOffsets.Name, null);
            }
        }

        public string URL { get { return ProcessManager.ReadString(this.MemoryAddress + MediaSourcesOffsets.URL, null); } }

        public MediaPeriod Period
        {
            get
            {
                // The stored byte is cast straight to the enum, so a byte with no matching member
                // still gives a value, which prints as its number; Scope and Style behave the same
                // way.
                return (MediaPeriod)ProcessManager.ReadByte(this.MemoryAddress + MediaSourcesOffsets.Period);
            }
            set
            {
                // Only the low byte of the enum value is written, matching the one-byte read in
                // the getter.
                byte data = (byte)value;
                ProcessManager.WriteByte(data, this.MemoryAddress + MediaSourcesOffsets.Period);
            }
        }

        public MediaScope Scope
        {
            get
            {
                return (MediaScope)ProcessManager.ReadByte(this.MemoryAddress + MediaSourcesOffsets.Scope);
            }
            set
            {
                byte data = (byte)value;
                ProcessManager.WriteByte(data, this.MemoryAddress + MediaSourcesOffsets.Scope);
            }
        }

        public MediaStyle Style
        {
            get
            {
                return (MediaStyle)ProcessManager.ReadByte(this.MemoryAddress + MediaSourcesOffsets.Style);
            }
            set
            {
                byte data = (byte)value;
                ProcessManager.WriteByte(data, this.MemoryAddress + MediaSourcesOffsets.Style);
            }
        }


        public LocalRegion LocalRegion
        {
            get
            {
                // The field holds a pointer to a region record; zero means no region and comes
                // back as null rather than as a wrapper at address 0.
                int ptrAddress = ProcessManager.ReadInt32(this.MemoryAddress + MediaSourcesOffsets.LocalRegion);
                if (ptrAddress == 0)
                    return null;
                return new LocalRegion(ptrAddress);
            }
            set
            {
                // A null value, or one at address zero, is ignored, so this setter can repoint the
                // link but can never clear it.
                if (value == null || value.MemoryAddress == 0) return;

                ProcessManager.WriteInt32(value.MemoryAddress, this.MemoryAddress + MediaSourcesOffsets.LocalRegion);
            }
        }

        public City City
        {
            get
            {
                int ptrAddress = ProcessManager.ReadInt32(this.MemoryAddress + MediaSourcesOffsets.City);
                if (ptrAddress == 0)
                    return null;
                return new City(ptrAddress);
            }
            set
            {
                // Same rule as LocalRegion: a null or address-zero value leaves the stored pointer
                // unchanged.
                if (value == null || value.MemoryAddress == 0) return;

                ProcessManager.WriteInt32(value.MemoryAddress, this.MemoryAddress + MediaSourcesOffsets.City);
            }
        }

        public Continent Continent
        {
            get
            {
                int ptrAddress = ProcessManager.ReadInt32(this.MemoryAddress + MediaSourcesOffsets.Continent);
                if (ptrAddress == 0)
                    return null;
                return new Continent(ptrAddress);
            }
            set
            {
                if (value == null || value.MemoryAddress == 0) return;

                ProcessManager.WriteInt32(value.MemoryAddress, this.MemoryAddress + MediaSourcesOffsets.Continent);
            }
        }

        public List<MediaType> Types
        {
            get
            {
                // Types is an inline array of one-byte entries: the count is taken with a stride
                // of 1, and each MediaType wraps the address of its own byte rather than a pointer
                // read from it.
                int numberOfObjects = ProcessManager.GetNumberOfObjects(this.MemoryAddress + MediaSourcesOffsets.Types, 1);
                int firstObjectPtrAddress = ProcessManager.ReadInt32(this.MemoryAddress + MediaSourcesOffsets.Types);

                // A count of 200 or more gives null instead of a list, so callers must handle
                // null; a zero or negative count gives an empty list because the loop never runs.
                if (numberOfObjects < 200)
                {
                    List<MediaType> ret = new List<MediaType>();

                    for (int i = 0; i < numberOfObjects; i++)
                    {
                        // Example: with the array at 5000 and a count of 3, the wrappers are built
                        // at 5000, 5001 and 5002.
                        int ptrAddress = firstObjectPtrAddress + i;
                        MediaType obj = new MediaType(ptrAddress);
                        ret.Add(obj);
                    }

                    return ret;
                }
                else
                    return null;
            }
        }

        public List<MediaSource> LinkedMedia
        {
            get
            {
                // LinkedMedia, Nations and Clubs are arrays of 4-byte pointers: the stride of 4
                // passed here matches the i * 4 step below, and each slot is dereferenced to reach
                // its object.
                int numberOfObjects = ProcessManager.GetNumberOfObjects(this.MemoryAddress + MediaSourcesOffsets.LinkedMedia, 4);
                int firstObjectPtrAddress = ProcessManager.ReadInt32(this.MemoryAddress + MediaSourcesOffsets.LinkedMedia);

                if (numberOfObjects < 200)
                {
                    List<MediaSource> ret = new List<MediaSource>();

                    for (int i = 0; i < numberOfObjects; i++)
                    {
                        // Example: slot 2 is read from firstObjectPtrAddress + 8, and the pointer
                        // found there becomes the new MediaSource's address.
                        int ptrAddress = ProcessManager.ReadInt32(firstObjectPtrAddress + (i * 4));
                        MediaSource obj = new MediaSource(ptrAddress);
                        ret.Add(obj);
                    }

                    return ret;
                }
                else
                    return null;
            }
        }
        

        public List<Nation> Nations
        {
            get
            {
                // Same pointer-array layout, 200-entry cap and null return as LinkedMedia.
                int numberOfObjects = ProcessManager.GetNumberOfObjects(this.MemoryAddress + MediaSourcesOffsets.Nations, 4);
                int firstObjectPtrAddress = ProcessManager.ReadInt32(this.MemoryAddress + MediaSourcesOffsets.Nations);

                if (numberOfObjects < 200)
                {
                    List<Nation> ret = new List<Nation>();

                    for (int i = 0; i < numberOfObjects; i++)
                    {
                        int ptrAddress = ProcessManager.ReadInt32(firstObjectPtrAddress + (i * 4));
                        Nation obj = new Nation(ptrAddress);                        
                        ret.Add(obj);
                    }

                    return ret;
                }
                else
                    return null;
            }
        }
        


        public List<MediaClub> Clubs
        {
            get
            {
                // Each slot's pointer is wrapped as a MediaClub; the same 200 cap and null return
                // apply.
                int numberOfObjects = ProcessManager.GetNumberOfObjects(this.MemoryAddress + MediaSourcesOffsets.Clubs, 4);
                int firstObjectPtrAddress = ProcessManager.ReadInt32(this.MemoryAddress + MediaSourcesOffsets.Clubs);

                if (numberOfObjects < 200)
                {
                    List<MediaClub> ret = new List<MediaClub>();

                    for (int i = 0; i < numberOfObjects; i++)
                    {
                        int ptrAddress = ProcessManager.ReadInt32(firstObjectPtrAddress + (i * 4));
                        MediaClub obj = new MediaClub(ptrAddress);
                        Club c = obj.Club;
                        ret.Add(obj);
                    }

                    return ret;
                }
                else
                    return null;
            }
        }


        public override string ToString()
        {
            // Gives "Name - Style(Period)", with no space before the parenthesis; the enums print
            // by member name, or by number when the byte matches no member.
            return Name + " - " + this.Style + "(" + this.Period + ")";
        }
    }
}
