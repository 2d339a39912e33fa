/*
 * Maps a transfer date entry in game memory, pairing a player with the date on which the move
 * applies. Both properties read and write the process directly at TransferOffsets positions. The
 * player link uses the same person-pointer adjustment as transfer records.
 */
using System;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// Defines a transfer date for a player.
    /// </summary>
    public class TransferDate : BaseObject
    {
        public TransferDate(int memoryAddress)
            : base(memoryAddress)
        {
 
        }

        /// <summary>
        /// Gets or sets the player who has this transfer date.
        /// </summary>
        public Player Player
        {
            get
            {
                // The stored pointer targets the person part of the player, and subtracting
                // PlayerOffsets.PersonMemoryAddress recovers the player base. The setter writes
                // PersonMemoryAddress back, so the round trip is consistent.
                int playerMemoryAddress = ProcessManager.ReadInt32(MemoryAddress + TransferOffsets.TransferDate_Player) - PlayerOffsets.PersonMemoryAddress;
                return new Player(playerMemoryAddress);
            }
            set
            {
                ProcessManager.WriteInt32(value.PersonMemoryAddress, MemoryAddress + TransferOffsets.TransferDate_Player);
            }
        }

        /// <summary>
        /// Gets or sets the date.
        /// </summary>
        public DateTime Date
        {
            get
            {
                return ProcessManager.ReadDateTime(MemoryAddress + TransferOffsets.TransferDate_Date);
            }
            set
            {
                ProcessManager.WriteDateTime(value, MemoryAddress + TransferOffsets.TransferDate_Date);
            }
        }

        /// <summary>
        /// Returns a string that represents information about this transfer date.
        /// </summary>
        /// <returns>The string that represents this transfer date.</returns>
        public override string ToString()
        {
            return Player + " - " + Date;
        }
    }
}
