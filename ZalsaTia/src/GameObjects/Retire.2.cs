/*
 * Maps a retirement record: the player's SID at offset 0 and the retirement date at offset 12,
 * read and written live.
 */
using System;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects {
    /// <summary>
    /// A retire record
    /// </summary>
    public class Retire : BaseObject {
        public Retire ( int memoryAddress )
            : base ( memoryAddress ) {
        }

        public Player Player {
            get {
                int data = ProcessManager.ReadInt32 ( MemoryAddress );
                int sid;
                // When ObjectManager.PlayerSIDs has an entry for the stored SID, a new Player is
                // built from the mapped value; otherwise Players is searched for a matching
                // PlayerSID.
                return ObjectManager.PlayerSIDs.TryGetValue ( data, out sid ) ? new Player ( sid ) :
                    ObjectManager.Players.Find ( p => p.PlayerSID == data );
            }
            set {
                // Writes to the same offset-0 slot as PlayerSID.
                ProcessManager.WriteInt32 ( value.PlayerSID, MemoryAddress );
            }
        }

        public int PlayerSID {
            set {
                ProcessManager.WriteInt32 ( value, MemoryAddress );
            }

            get {
                return ProcessManager.ReadInt32 ( MemoryAddress );
            }
        }

        public DateTime Date {
            set {
                ProcessManager.WriteDateTime ( value, MemoryAddress + 12 );
            }
            get {
                return ProcessManager.ReadDateTime ( MemoryAddress + 12 );
            }
        }
    }
}
