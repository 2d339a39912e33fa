using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects {
    /// <summary>
    /// How long the Person has lived in a Country and which Team he has played
    /// </summary>
    public class LivedInCountry : BaseObject {
        /// <summary>
        /// Wraps one record in game memory. Team sits at offset 0 and the day count at offset 4.
        /// </summary>
        public LivedInCountry ( int memoryAddress )
            : base ( memoryAddress ) {
        }

        /// <summary>
        /// Offset 0 holds the team's address. Zero or a negative value means no team, and null is
        /// returned.
        /// </summary>
        public Team Team {
            get {
                int data = ProcessManager.ReadInt32 ( MemoryAddress );
                return data > 0 ? new Team ( data ) : null;
            }
        }

        /// <summary>
        /// The raw value at offset 0: the address of the team, or the ID it is matched against.
        /// </summary>
        public int ClubID {
            get {
                return ProcessManager.ReadInt32 ( MemoryAddress );
            }
        }

        /// <summary>
        /// The day count is 16 bits, so it cannot hold more than 32767.
        /// </summary>
        public short DaysPassed {
            set {
                ProcessManager.WriteInt16 ( value, MemoryAddress + 4 );
            }
            get {
                return ProcessManager.ReadInt16 ( MemoryAddress + 4 );
            }
        }

        public override string ToString ( ) {
            // Team is read once so the null check and the name both use the same value.
            var t = this.Team;
            if ( t != null )
                return "Team: " + t.Club.Name + " - Days: " + DaysPassed;
            else
                return "Team: Unkown - Days: " + DaysPassed;
        }
    }
}
