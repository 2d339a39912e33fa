/*
 * Edits one kit entry in game memory: five colours, the kit type and style, a kit number and the
 * player type it applies to. Every colour is three consecutive bytes in blue, green, red order,
 * read into and written from a WPF Color. The kit number is read differently by player type, so
 * its getter reads PlayerType first. Nothing is cached, and every property access goes straight to
 * process memory.
 */
using System.Windows.Media;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
    public class KitAndColours : BaseObject
    {
        public KitAndColours(int memoryAddress)
            : base(memoryAddress)
        { }

        /// <summary>
        /// Reads blue at the base address, green at +1 and red at +2, so the bytes 0x00, 0x80, 0xFF
        /// give R=255, G=128, B=0. FromRgb always sets alpha to 255.
        /// </summary>
        public Color Foreground
        {
            get
            {
                byte r, g, b;
                int address = MemoryAddress + Offsets.KitAndColoursOffsets.Foreground;
                b = ProcessManager.ReadByte(address);
                g = ProcessManager.ReadByte(address + 1);
                r = ProcessManager.ReadByte(address + 2);
                return Color.FromRgb(r, g, b);
            }
            // Writes the channels back in the same blue, green, red order. The Color's alpha is
            // not stored, so a translucent value reads back opaque.
            set
            {
                int address = MemoryAddress + Offsets.KitAndColoursOffsets.Foreground;
                ProcessManager.WriteByte(value.B, address);
                ProcessManager.WriteByte(value.G, address + 1);
                ProcessManager.WriteByte(value.R, address + 2);
            }
        }
        /// <summary>
        /// Same three-byte blue, green, red layout as Foreground, at the Background offset.
        /// </summary>
        public Color Background
        {
            get
            {
                byte r, g, b;
                int address = MemoryAddress + Offsets.KitAndColoursOffsets.Background;
                b = ProcessManager.ReadByte(address);
                g = ProcessManager.ReadByte(address + 1);
                r = ProcessManager.ReadByte(address + 2);
                return Color.FromRgb(r, g, b);
            }
            set
            {
                int address = MemoryAddress + Offsets.KitAndColoursOffsets.Background;
                ProcessManager.WriteByte(value.B, address);
                ProcessManager.WriteByte(value.G, address + 1);
                ProcessManager.WriteByte(value.R, address + 2);
            }
        }
        /// <summary>
        /// Same layout at the OutlineColor offset.
        /// </summary>
        public Color Outline
        {
            get
            {
                byte r, g, b;
                int address = MemoryAddress + Offsets.KitAndColoursOffsets.OutlineColor;
                b = ProcessManager.ReadByte(address);
                g = ProcessManager.ReadByte(address + 1);
                r = ProcessManager.ReadByte(address + 2);
                return Color.FromRgb(r, g, b);
            }
            set
            {
                int address = MemoryAddress + Offsets.KitAndColoursOffsets.OutlineColor;
                ProcessManager.WriteByte(value.B, address);
                ProcessManager.WriteByte(value.G, address + 1);
                ProcessManager.WriteByte(value.R, address + 2);
            }
        }

        /// <summary>
        /// Same layout at the NumberColor offset.
        /// </summary>
        public Color NumberColor
        {
            get
            {
                byte r, g, b;
                int address = MemoryAddress + Offsets.KitAndColoursOffsets.NumberColor;
                b = ProcessManager.ReadByte(address);
                g = ProcessManager.ReadByte(address + 1);
                r = ProcessManager.ReadByte(address + 2);
                return Color.FromRgb(r, g, b);
            }
            set
            {
                int address = MemoryAddress + Offsets.KitAndColoursOffsets.NumberColor;
                ProcessManager.WriteByte(value.B, address);
                ProcessManager.WriteByte(value.G, address + 1);
                ProcessManager.WriteByte(value.R, address + 2);
            }
        }
        /// <summary>
        /// Same layout at the NumberOutlineColor offset.
        /// </summary>
        public Color NumberOutlineColor
        {
            get
            {
                byte r, g, b;
                int address = MemoryAddress + Offsets.KitAndColoursOffsets.NumberOutlineColor;
                b = ProcessManager.ReadByte(address);
                g = ProcessManager.ReadByte(address + 1);
                r = ProcessManager.ReadByte(address + 2);
                return Color.FromRgb(r, g, b);
            }
            set
            {
                int address = MemoryAddress + Offsets.KitAndColoursOffsets.NumberOutlineColor;
                ProcessManager.WriteByte(value.B, address);
                ProcessManager.WriteByte(value.G, address + 1);
                ProcessManager.WriteByte(value.R, address + 2);
            }
        }

        /// <summary>
        /// Stored as one byte, so the cast keeps only the low eight bits of the enum value.
        /// </summary>
        public KitTypes KitType
        {
            get { return (KitTypes)ProcessManager.ReadByte(MemoryAddress + Offsets.KitAndColoursOffsets.KitType); }
            set { ProcessManager.WriteByte((byte)value, MemoryAddress + Offsets.KitAndColoursOffsets.KitType); }
        }
        public byte KitStyle
        {
            get { return ProcessManager.ReadByte(MemoryAddress + Offsets.KitAndColoursOffsets.KitStyle); }
            set { ProcessManager.WriteByte(value, MemoryAddress + Offsets.KitAndColoursOffsets.KitStyle); }
        }
        /// <summary>
        /// How the stored TeamNumber byte is read depends on PlayerType, so one read of this
        /// property makes two memory reads.
        /// </summary>
        public KitNumber KitNumber
        {
            get 
            {
                byte value = ProcessManager.ReadByte(MemoryAddress + Offsets.KitAndColoursOffsets.TeamNumber);
                // For a normal player the byte is cast straight to KitNumber.
                if (PlayerType == KitPlayerType.NormalPlayer)
                    return (KitNumber)value;
                else if (PlayerType == KitPlayerType.GoalKeeper)
                {
                    // A goalkeeper's 0, 1 and 2 map to the goalkeeper home, away and third kits.
                    if (value == 0)
                        return KitNumber.GK_HomeKit;
                    else if (value == 1)
                        return KitNumber.GK_AwayKit;
                    else if (value == 2)
                        return KitNumber.GK_ThirdKit;
                }
                // Reached for a goalkeeper byte other than 0 to 2 and for any other player type;
                // for example, a goalkeeper byte of 5 reads as AwayKit.
                return KitNumber.AwayKit;
            }
            // The setter stores the enum's numeric value as the byte; the player-type mapping is
            // applied only when reading.
            set { ProcessManager.WriteByte((byte)value, MemoryAddress + Offsets.KitAndColoursOffsets.TeamNumber); }
        }
        /// <summary>
        /// KitNumber's getter reads this first, so changing it changes how the stored number byte
        /// is read.
        /// </summary>
        public KitPlayerType PlayerType
        {
            get { return (KitPlayerType)ProcessManager.ReadByte(MemoryAddress + Offsets.KitAndColoursOffsets.PlayerType); }
            set { ProcessManager.WriteByte((byte)value, MemoryAddress + Offsets.KitAndColoursOffsets.PlayerType); }
        }

        /// <summary>
        /// Built from live reads at call time. It shows type, style, kit number and three colours,
        /// and leaves out the number colours and player type.
        /// </summary>
        public override string ToString()
        {
            return "\nType: " + KitType + " KitStyle: " + KitStyle + " KitNumber: " + KitNumber + " " +
                "\nForeground " + Foreground + " Background: " + Background + " Outline: " + Outline + "\n------------------------------------------------------------------";
        }


    }
}
