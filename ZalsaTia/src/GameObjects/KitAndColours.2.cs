/*
 * Wraps a kit-and-colours record in process memory, where each property reads or writes the live
 * bytes at MemoryAddress plus an offset from KitAndColoursOffsets. The five colour properties
 * share one three-byte layout, and the enum-typed properties cast raw bytes. KitNumber depends on
 * PlayerType: it reads the player-type byte first to decide how to read the kit-number byte.
 * ToString pulls several of these getters together, so each call does a series of separate process
 * reads.
 */
using System.Windows.Media;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
	public class KitAndColours:BaseObject
	{
		public KitAndColours(int memoryAddress) :base(memoryAddress) {}
		
		#region Colours
		/// <summary>
		/// Same layout as every colour here: the byte at the offset becomes the Color's blue
		/// channel, +1 green and +2 red, because the local named red is passed in FromArgb's blue
		/// slot. Bytes 0x10 0x20 0x30 therefore read as R=0x30, G=0x20, B=0x10.
		/// </summary>
		public Color Foreground {
			get {
				byte blue,green,red;
				int fgColourAddress = MemoryAddress + KitAndColoursOffsets.Foreground;
				red = ProcessManager.ReadByte(fgColourAddress);
				green = ProcessManager.ReadByte(fgColourAddress + 1);
				blue = ProcessManager.ReadByte(fgColourAddress + 2);
				return Color.FromArgb(255, blue, green, red);
			}
			// Writes B, G, R to offset, +1, +2, the inverse of the getter, so a read-modify-write
			// round trip leaves memory unchanged; the alpha channel is discarded.
			set {
				int fgColourAddress = MemoryAddress + KitAndColoursOffsets.Foreground;
				ProcessManager.WriteByte(value.B, fgColourAddress);
				ProcessManager.WriteByte(value.G, fgColourAddress + 1);
				ProcessManager.WriteByte(value.R, fgColourAddress + 2);
			}
		}
		
		public Color Background {
			get {
				byte blue,green,red;
				int bgColourAddress = MemoryAddress + KitAndColoursOffsets.Background;
				red = ProcessManager.ReadByte(bgColourAddress);
				green = ProcessManager.ReadByte(bgColourAddress + 1);
				blue = ProcessManager.ReadByte(bgColourAddress + 2);
				return Color.FromArgb(255, blue, green, red);
			}
			set {
				int bgColourAddress = MemoryAddress + KitAndColoursOffsets.Background;
				ProcessManager.WriteByte(value.B, bgColourAddress);
				ProcessManager.WriteByte(value.G, bgColourAddress + 1);
				ProcessManager.WriteByte(value.R, bgColourAddress + 2);
			}
		}
		
		public Color Outline {
			get {
				byte blue,green,red;
				int outlineColourAddress = MemoryAddress + KitAndColoursOffsets.OutlineColor;
				red = ProcessManager.ReadByte(outlineColourAddress);
				green = ProcessManager.ReadByte(outlineColourAddress + 1);
				blue = ProcessManager.ReadByte(outlineColourAddress + 2);
				return Color.FromArgb(255, blue, green, red);
			}
			set {
				int outlineColourAddress = MemoryAddress + KitAndColoursOffsets.OutlineColor;
				ProcessManager.WriteByte(value.B, outlineColourAddress);
				ProcessManager.WriteByte(value.G, outlineColourAddress + 1);
				ProcessManager.WriteByte(value.R, outlineColourAddress + 2);
			}
		}
		
		public Color NumberColor {
			get {
				byte blue,green,red;
				int numColourAddress = MemoryAddress + KitAndColoursOffsets.NumberColor;
				red = ProcessManager.ReadByte(numColourAddress);
				green = ProcessManager.ReadByte(numColourAddress + 1);
				blue = ProcessManager.ReadByte(numColourAddress + 2);
				return Color.FromArgb(255, blue, green, red);
			}
			set {
				int numColourAddress = MemoryAddress + KitAndColoursOffsets.NumberColor;
				ProcessManager.WriteByte(value.B, numColourAddress);
				ProcessManager.WriteByte(value.G, numColourAddress + 1);
				ProcessManager.WriteByte(value.R, numColourAddress + 2);
			}
		}
		
		public Color NumberOutlineColor {
			get {
				byte blue,green,red;
				int numberOutlineColourAddress = MemoryAddress + KitAndColoursOffsets.NumberOutlineColor;
				red = ProcessManager.ReadByte(numberOutlineColourAddress);
				green = ProcessManager.ReadByte(numberOutlineColourAddress + 1);
				blue = ProcessManager.ReadByte(numberOutlineColourAddress + 2);
				return Color.FromArgb(255, blue, green, red);
			}
			set {
				int numberOutlineColourAddress = MemoryAddress + KitAndColoursOffsets.NumberOutlineColor;
				ProcessManager.WriteByte(value.B, numberOutlineColourAddress);
				ProcessManager.WriteByte(value.G, numberOutlineColourAddress + 1);
				ProcessManager.WriteByte(value.R, numberOutlineColourAddress + 2);
			}
		}
		#endregion

        #region NewVariables
        /// <summary>
        /// The byte is cast straight to KitTypes with no check, so a byte that matches no member
        /// still comes back as an unnamed enum value.
        /// </summary>
        public KitTypes KitType { get { return (KitTypes)ProcessManager.ReadByte(MemoryAddress + KitAndColoursOffsets.KitType);  }
            set { ProcessManager.WriteByte((byte)value, MemoryAddress + KitAndColoursOffsets.KitType); }
        }

        public byte KitStyle { get { return ProcessManager.ReadByte(MemoryAddress + KitAndColoursOffsets.KitStyle); } set { ProcessManager.WriteByte(value, MemoryAddress + KitAndColoursOffsets.KitStyle); } }

        /// <summary>
        /// The getter gives the raw byte a meaning that depends on PlayerType. For a normal player
        /// the byte is cast directly. For a goalkeeper, 0, 1 and 2 map to GK_HomeKit, GK_AwayKit
        /// and GK_ThirdKit. Every other case falls through to AwayKit.
        /// </summary>
        public KitNumber KitNumber
        {
            get
            {
                byte kitNumber = ProcessManager.ReadByte(MemoryAddress + KitAndColoursOffsets.TeamNumber);
                // PlayerType is a second memory read done on every KitNumber get, so the result
                // can change if the player-type byte changes between calls.
                if (PlayerType == KitPlayerType.NormalPlayer)
                    return (KitNumber)kitNumber;
                else if (PlayerType == KitPlayerType.Goalkeeper)
                {
                    if (kitNumber == 0) return KitNumber.GK_HomeKit;
                    else if (kitNumber == 1) return KitNumber.GK_AwayKit;
                    else if (kitNumber == 2) return KitNumber.GK_ThirdKit;
                }
                // Reached for any player type other than the two above, and for a goalkeeper byte
                // above 2; for example, a goalkeeper with byte 5 reads as AwayKit.
                return KitNumber.AwayKit;
            }
            // Stores the enum member's own numeric value cast to byte; it does not apply the
            // goalkeeper mapping in reverse.
            set
            {
                ProcessManager.WriteByte((byte)value, MemoryAddress + KitAndColoursOffsets.TeamNumber);
            }
        }

        /// <summary>
        /// A raw byte cast to KitPlayerType with no range check; KitNumber uses it to pick its
        /// decoding.
        /// </summary>
        public KitPlayerType PlayerType          {
            get
            {
                return (KitPlayerType)ProcessManager.ReadByte(MemoryAddress + KitAndColoursOffsets.PlayerType);
            }
            set
            {
                ProcessManager.WriteByte((byte)value, MemoryAddress + KitAndColoursOffsets.PlayerType);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Evaluates KitType, KitStyle, KitNumber and three colours, so each call reads process
        /// memory many times. NumberColor and NumberOutlineColor are not included.
        /// </summary>
        public override string ToString()
		{
            return "\nType: " + KitType + " KitStyle: " + KitStyle + " KitNumber: " + KitNumber + " " +
                "\nForeground " + Foreground + " Background: " + Background + " Outline: " + Outline +
                "\n------------------------------------------------------------------";
		}
		#endregion
		
	}
}
