/*
 * Stadium wraps one stadium record that lives in another process's memory, located by the address
 * passed to the constructor. Each property getter reads through ProcessManager at MemoryAddress
 * plus a StadiumOffsets field, and each setter writes back to that same spot. Nothing is cached,
 * so every read reflects the memory as it is at that moment. Pitch sizes pass through
 * DistanceConverter in both directions, Location follows a stored pointer to a City record, and
 * Name writes are padded to fit the name already stored.
 */
using System;

using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;
using ZalsaTia.Converters;

namespace ZalsaTia.GameObjects
{
    public class Stadium : BaseObject
    {
        public Stadium(int memoryAddress) : base(memoryAddress) { }
        public int ID
        {
            get
            {
                // Only ID checks the address. A zero or negative address returns -1 instead of
                // reading, while the other properties read without this check.
                if(MemoryAddress > 0)
                    return ProcessManager.ReadInt32(MemoryAddress + StadiumOffsets.ID);
                return -1;
            }
        }

        public override string ToString()
        {
            // The name is read from memory on each call, so printing a stadium performs a process
            // read.
            return Name;
        }

        public City Location
        {
            get
            {
                int cityMemoryAddress = ProcessManager.ReadInt32(MemoryAddress + StadiumOffsets.Location);
                // The stored value is a pointer to a City record. Zero or a negative value means
                // there is no city, so callers must handle a null result.
                if (cityMemoryAddress > 0)
                    return new City(cityMemoryAddress);
                return null;
            }
            set
            {
                // Assigning null is ignored and leaves the old pointer in place, so this setter
                // cannot clear the location.
                if (value != null)
                    ProcessManager.WriteInt32(value.MemoryAddress, MemoryAddress + StadiumOffsets.Location);
            }
        }

        public virtual DateTime BuildDate
        {
            get
            {
                return ProcessManager.ReadDateTime(MemoryAddress + StadiumOffsets.BuildDate);
            }
            set
            {
                ProcessManager.WriteDateTime(value, MemoryAddress + StadiumOffsets.BuildDate);
            }
        }

        public byte PitchLength
        {
            get
            {
                int length = ProcessManager.ReadByte(MemoryAddress + StadiumOffsets.Length);

                // The byte is held in game units and converted to the units shown to the user. The
                // setter applies the inverse conversion before writing.
                return (byte)DistanceConverter.ConvertToUsedDistance(length);
            }
            set
            {
                int length = DistanceConverter.ConvertToGameDistance(value);

                ProcessManager.WriteByte((byte)length, MemoryAddress + StadiumOffsets.Length);
            }
        }

        public byte PitchWidth
        {
            get
            {
                int width = ProcessManager.ReadByte(MemoryAddress + StadiumOffsets.Width);

                return (byte)DistanceConverter.ConvertToUsedDistance(width);
            }
            set
            {
                int width = DistanceConverter.ConvertToGameDistance(value);

                // The converted int is cast to byte, so only its low 8 bits are written.
                ProcessManager.WriteByte((byte)width, MemoryAddress + StadiumOffsets.Width);
            }
        }

        public int MaxCapacity
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + StadiumOffsets.MaxCapacity);
            }
            set
            {
                // The capacity fields are raw 32-bit values, written independently of one another
                // with no conversion.
                ProcessManager.WriteInt32(value, MemoryAddress + StadiumOffsets.MaxCapacity);
            }
        }

        public int SeatingCapacity
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + StadiumOffsets.SeatingCapacity);
            }
            set
            {
                ProcessManager.WriteInt32(value, MemoryAddress + StadiumOffsets.SeatingCapacity);
            }
        }

        public int ExpansionCapacity
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + StadiumOffsets.ExpansionCapacity);
            }
            set
            {
                ProcessManager.WriteInt32(value, MemoryAddress + StadiumOffsets.ExpansionCapacity);
            }
        }

        public int StadiumCapacity
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + StadiumOffsets.StadiumCapacity);
            }
            set
            {
                ProcessManager.WriteInt32(value, MemoryAddress + StadiumOffsets.StadiumCapacity);
            }
        }

        public int UsedCapacity
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + StadiumOffsets.UsedCapacity);
            }
            set
            {
                ProcessManager.WriteInt32(value, MemoryAddress + StadiumOffsets.UsedCapacity);
            }
        }

        public string Name
        {
            get
            {
                return ProcessManager.ReadString(MemoryAddress + StadiumOffsets.Name, null);
            }
            set
            {
                // The current stored length limits the write. If the stored name is empty, nothing
                // is written at all.
                int length = Name.Length;
                if (length > 0)
                {
                    // A shorter value is padded with spaces to the old length, so leftover
                    // characters are overwritten. For example, replacing "Park" with "Ab" writes
                    // "Ab  ".
                    value = value.PadRight(Name.Length);
                    ProcessManager.WriteString(MemoryAddress + StadiumOffsets.Name, null, value, length);
                }
            }
        }

        public StadiumExtras Extras
        {
            get
            {
                // The raw byte is cast straight to StadiumExtras, so any byte value is accepted
                // even if it matches no named member.
                return (StadiumExtras)ProcessManager.ReadByte(MemoryAddress + StadiumOffsets.Extras);
            }
            set
            {
                ProcessManager.WriteByte((byte)value, MemoryAddress + StadiumOffsets.Extras);
            }
        }

        public byte PitchCondition
        {
            get
            {
                // Pitch condition is stored and returned as a raw byte, with no conversion.
                return ProcessManager.ReadByte(MemoryAddress + StadiumOffsets.PitchCondition);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + StadiumOffsets.PitchCondition);
            }
        }
    }
}
