/*
 * Exposes one kit record in another process's memory as WPF colours plus a type byte, reading and
 * writing through ProcessManager at fixed offsets from MemoryAddress. Nothing is cached: every get
 * reads the bytes again and every set writes them at once, as three separate byte writes per
 * colour. Each colour takes three bytes stored blue, green, red, with the foreground at 0x0, the
 * background at 0x4 and the trim at 0x8.
 */
using System;
using System.Windows.Media;
using ZalsaTia.DataManagment;

namespace ZalsaTia.GameObjects
{
    public class Kit : BaseObject
    {
        public Kit(int memoryAddress)
            : base(memoryAddress) 
		{ 
		}
		
		/// <summary>
		/// The local named red holds the byte at +0x4 but is passed as the blue argument of
		/// FromArgb, so memory order is B, G, R. Bytes 0x10 0x20 0x30 at +0x4..+0x6 give R=0x30,
		/// G=0x20, B=0x10, and the setter writes them back to the same places. Alpha is fixed at
		/// 255 on read and dropped on write.
		/// </summary>
		public Color Background {
			get { 
				byte red, green, blue;
				red = ProcessManager.ReadByte(MemoryAddress + 0x4);
				green = ProcessManager.ReadByte(MemoryAddress + 0x5);
				blue = ProcessManager.ReadByte(MemoryAddress + 0x6);
				
                return Color.FromArgb(255, blue, green, red); }
            set
            {
                ProcessManager.WriteByte(value.B, MemoryAddress + 0x4);
                ProcessManager.WriteByte(value.G, MemoryAddress + 0x5);
                ProcessManager.WriteByte(value.R, MemoryAddress + 0x6);
            }
		}

        public Color Foreground
        {
            get
            {
                byte red, green, blue;
                red = ProcessManager.ReadByte(MemoryAddress + 0x0);
                green = ProcessManager.ReadByte(MemoryAddress + 0x1);
                blue = ProcessManager.ReadByte(MemoryAddress + 0x2);

                return Color.FromArgb(255, blue, green, red);
            }
            set
            {
                ProcessManager.WriteByte(value.B, MemoryAddress + 0x0);
                ProcessManager.WriteByte(value.G, MemoryAddress + 0x1);
                ProcessManager.WriteByte(value.R, MemoryAddress + 0x2);
            }
        }

        public Color Trim
        {
            get
            {
                byte red, green, blue;
                red = ProcessManager.ReadByte(MemoryAddress + 0x8);
                green = ProcessManager.ReadByte(MemoryAddress + 0x9);
                blue = ProcessManager.ReadByte(MemoryAddress + 0xA);

                return Color.FromArgb(255, blue, green, red);
            }
            set
            {
                ProcessManager.WriteByte(value.B, MemoryAddress + 0x8);
                ProcessManager.WriteByte(value.G, MemoryAddress + 0x9);
                ProcessManager.WriteByte(value.R, MemoryAddress + 0xA);
            }
        }

        /// <summary>
        /// A single raw byte at 0x14, returned and stored with no range check.
        /// </summary>
        public byte Type
        {
            get { return ProcessManager.ReadByte(MemoryAddress + 0x14); }
            set { ProcessManager.WriteByte(value, MemoryAddress + 0x14); }
        }
    }
}
