/*
 * Wraps a season weather record in the running game's memory. Each property reads or writes one
 * byte at the object's address plus its SeasonOffsets value through ProcessManager, so every get
 * is a fresh read and every set an immediate write, with nothing cached. Valid sums one group's
 * five bytes and is true only when they total exactly 100.
 */
using ZalsaTia.Engine;
using ZalsaTia.Offsets;
using ZalsaTia.DataManagment;

namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// The five wind chances sit at consecutive offsets 0x2 to 0x6.
    /// </summary>
    public class Wind : BaseObject
    {
        public Wind(int memoryAddress)
            : base(memoryAddress)
        {

        }
        public byte Calm
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + SeasonOffsets.Calm);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + SeasonOffsets.Calm);
            }
        }

        public byte Breezy
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + SeasonOffsets.Breezy);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + SeasonOffsets.Breezy);
            }
        }

        public byte Gusty
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + SeasonOffsets.Gusty);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + SeasonOffsets.Gusty);
            }
        }

        public byte Strong
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + SeasonOffsets.Strong);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + SeasonOffsets.Strong);
            }
        }

        public byte Gale
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + SeasonOffsets.Gale);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + SeasonOffsets.Gale);
            }
        }

        public bool Valid
        {
            get
            {
                // The sum is an int, so five bytes of up to 255 each can't wrap: 40+30+20+5+5
                // gives 100 and true, while 40+30+20+5+4 gives 99 and false. Setters write one
                // byte at a time, so check this only after all five are set, since intermediate
                // totals are rarely 100.
                int total = this.Breezy + this.Calm + this.Gale + this.Gusty + this.Strong;

                if (total == 100)
                    return true;
                else
                    return false;
            }
        }
    }

    /// <summary>
    /// The five precipitation chances sit at consecutive offsets 0x7 to 0xB and follow the same
    /// read and write pattern as Wind.
    /// </summary>
    public class Precipitation : BaseObject
    {
        public Precipitation(int memoryAddress)
            : base(memoryAddress)
        {

        }
        public byte Dry
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + SeasonOffsets.Dry);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + SeasonOffsets.Dry);
            }
        }

        public byte Wet
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + SeasonOffsets.Wet);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + SeasonOffsets.Wet);
            }
        }

        public byte Drizzle
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + SeasonOffsets.Drizzle);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + SeasonOffsets.Drizzle);
            }
        }

        public byte Shower
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + SeasonOffsets.Shower);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + SeasonOffsets.Shower);
            }
        }

        public byte DownPour
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + SeasonOffsets.DownPour);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + SeasonOffsets.DownPour);
            }
        }


        public bool Valid
        {
            get
            {
                // Same rule as for Wind: Dry, Wet, Drizzle, Shower and DownPour must add up to
                // exactly 100, each read live from the game.
                int total = this.DownPour + this.Drizzle + this.Dry + this.Shower + this.Wet;

                if (total == 100)
                    return true;
                else
                    return false;
            }
        }
    }
}
