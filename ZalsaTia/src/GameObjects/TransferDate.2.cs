#region Using

using System;
using ZalsaTia.Offsets;
using ZalsaTia.GameObjects;
using ZalsaTia.DataManagment;

#endregion

namespace ZalsaTia.GameObjects
{
    /// <summary>Represents the date of a transfer movement
    /// </summary>
    public class TransferDate: BaseObject
    {
        /// <summary>Initializes a new instance of the TransferDate class
        /// </summary>
        /// <param name="memoryAddress">The Memory address where the object begins</param>
        public TransferDate(Int32 memoryAddress)
            : base(memoryAddress)
        {

        }
        
        /// <summary>
        /// Gets the Player of the transfer movement
        /// </summary>
        public Player Player
        {
            get
            {
                // Same person-part adjustment as TransferInfo.Player.
                int location = ProcessManager.ReadInt32(MemoryAddress + TransferOffsets.TransferDate_Player) - PlayerOffsets.PersonMemoryAddress;
                return new Player(location);
            }
            set
            {
                // Stores the person-part address so the getter's subtraction finds the same
                // player.
                ProcessManager.WriteInt32(value.PersonMemoryAddress, MemoryAddress + TransferOffsets.TransferDate_Player);
            }
        }
                
        /// <summary>
        /// Gets the date of the transfer.
        /// </summary>
        public DateTime Date
        {
            get
            {
                // The date layout in memory is handled by ProcessManager.ReadDateTime and
                // WriteDateTime.
                return ProcessManager.ReadDateTime(MemoryAddress + TransferOffsets.TransferDate_Date);
            }
            set
            {
                ProcessManager.WriteDateTime(value, MemoryAddress + TransferOffsets.TransferDate_Date);
            }
        }

        public override string ToString()
        {
            return Player + " - " + this.Date;
        }
    }

    /// <summary>Represents a nation or an agreement whose players are treated as EU players
    /// </summary>
    public class TreatedAsUEInfo: BaseObject
    {
        /// <summary>Initializes a new instance of the TreatedAsUEInfo class
        /// </summary>
        /// <param name="memoryAddress">The Memory address where the object begins</param>
        public TreatedAsUEInfo(Int32 memoryAddress)
            : base(memoryAddress)
        {

        }

        /// <summary>
        /// An entry uses either a nation pointer at offset 0 or an agreement pointer at 0x10. Each
        /// setter zeroes the other slot.
        /// </summary>
        public Nation Nation
        {
            get
            {
                return new Nation(ProcessManager.ReadInt32(MemoryAddress));
            }
            set
            {
                ProcessManager.WriteInt32(value.MemoryAddress, MemoryAddress);
                // Clears the agreement slot so the entry cannot point at a nation and an agreement
                // at once.
                ProcessManager.WriteInt32(0, MemoryAddress + 0x10);
            }
        }
        public Agreement Agreement
        {
            get
            {
                int value = ProcessManager.ReadInt32(MemoryAddress + 0x10);
                // A zero pointer means the entry has no agreement, and null is returned. Callers
                // must check for it.
                if (value != 0)
                {
                    return new Agreement(ProcessManager.ReadInt32(MemoryAddress + 0x10));
                }
                else
                {
                    return null;
                }                
            }
            set
            {
                // Zeroing the nation slot first makes IsNation read false afterwards.
                ProcessManager.WriteInt32(0, MemoryAddress);
                // A null value throws here, after the nation slot has already been zeroed.
                ProcessManager.WriteInt32(value.MemoryAddress, MemoryAddress + 0x10);
            }
        }
        public bool IsNation
        {
            get
            {
                // True whenever the nation slot is non-zero, whatever is in the agreement slot.
                int value = ProcessManager.ReadInt32(MemoryAddress);
                if (value != 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
    }
}
