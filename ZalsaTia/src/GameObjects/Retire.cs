/*
 * Wraps a retirement entry in game memory. The first four bytes hold the player's SID, followed by
 * two dates at fixed offsets 12 and 20. The player is resolved by looking up the SID in
 * ObjectManager.PlayerSIDs first. Only when the map has no entry does it fall back to a linear
 * search of ObjectManager.Players.
 */
using System;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// Represents a retirement in FM/FMRT.
    /// </summary>
    public class Retire : BaseObject
    {
        public Retire(int memoryAddress)
            : base(memoryAddress)
        {

        }

        public Player Player
        {
            get
            {
                int playerSID = ProcessManager.ReadInt32(MemoryAddress);
                int playerMemoryAddress;
                if (ObjectManager.PlayerSIDs.TryGetValue(playerSID, out playerMemoryAddress))
                {
                    return new Player(playerMemoryAddress);
                }
                else
                {
                    // This fallback scan returns null when no loaded player has the SID, so
                    // callers must allow a null Player.
                    return ObjectManager.Players.Find(p => p.PlayerSID == playerSID);
                }
            }
            set
            {
                ProcessManager.WriteInt32(value.PlayerSID, MemoryAddress);
            }
        }

        public int PlayerSID
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress);
            }
            set
            {
                ProcessManager.WriteInt32(value, MemoryAddress);
            }
        }

        public DateTime Date
        {
            get
            {
                // The dates use fixed offsets, 12 here and 20 for StartDate, counted from the
                // record start.
                return ProcessManager.ReadDateTime(MemoryAddress + 12);
            }
            set
            {
                ProcessManager.WriteDateTime(value, MemoryAddress + 12);
            }
        }

        public DateTime StartDate
        {
            get
            {
                return ProcessManager.ReadDateTime(MemoryAddress + 20);
            }
            set
            {
                ProcessManager.WriteDateTime(value, MemoryAddress + 20);
            }
        }
    }
}
