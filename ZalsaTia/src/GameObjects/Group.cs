/*
 * Reads a league group's table from game memory. The team count sits in the byte four before the
 * group's address, and the standings are fixed-size records laid end to end from that address.
 * Standings builds a new wrapper for each record on every call and sorts them by position, so the
 * list follows the stored positions, not memory order.
 */
using System.Collections.Generic;
using System.Linq;
using ZalsaTia.Offsets;
using ZalsaTia.DataManagment;


namespace ZalsaTia.GameObjects
{
    public class Group : BaseObject
    {
        public Group(int memoryAddress) : base(memoryAddress) { }

        public byte NumberOfTeams
        {
            // Byte at MemoryAddress - 4; it is read only.
            get { return ProcessManager.ReadByte(MemoryAddress - 04); }
        }

        public List<Standing> Standings
        {
            get
            {
                // A count of 30 or more is treated as invalid and returns null, so callers must
                // handle null. A count of 0 gives an empty list.
                if (NumberOfTeams < 30)
                {
                    List<Standing> listStandings = new List<Standing>(NumberOfTeams);

                    for (int j = 0; j < NumberOfTeams; j++)
                    {
                        // Row j starts at MemoryAddress + StandingLength * j; for example, j = 2
                        // starts two record lengths past the group address.
                        listStandings.Add(new Standing(this.MemoryAddress + (LeagueOffsets.StandingLength * j)));
                    }


                    // OrderBy is stable, so rows with equal positions keep their memory order.
                    return listStandings.OrderBy(p => p.Position).ToList();
                }
                else
                    return null;
            }
        }
    }

    public class Standing : BaseObject
    {
        public Standing(int memoryAddress) : base(memoryAddress) { }
        public byte Position
        {
            // The stored position is zero-based, and 1 is added so first place reads as 1. A
            // stored 255 wraps to 0 through the byte cast.
            get { return (byte)(ProcessManager.ReadByte(MemoryAddress + LeagueOffsets.Position) + 1); }
        }

        public int TeamAddress
        {
            get { return ProcessManager.ReadInt32(MemoryAddress + LeagueOffsets.TeamAddress); }
            set { ProcessManager.WriteInt32(value, MemoryAddress + LeagueOffsets.TeamAddress); }
        }

        /// <summary>
        /// Each read builds a new Team wrapper over the stored pointer. The setter stores the
        /// team's memory address as that pointer.
        /// </summary>
        public Team Team
        {
            get { return new Team(this.TeamAddress); }
            set { this.TeamAddress = value.MemoryAddress; }
        }

        public string TeamName
        {
            get { return this.Team.ToString(); }
        }

        public byte GamesPlayed
        {
            get { return ProcessManager.ReadByte(MemoryAddress + LeagueOffsets.GamesPlayed); }
            set { ProcessManager.WriteByte(value, MemoryAddress + LeagueOffsets.GamesPlayed); }
        }

        public byte Wins
        {
            get { return ProcessManager.ReadByte(MemoryAddress + LeagueOffsets.GamesWon); }
            set { ProcessManager.WriteByte(value, MemoryAddress + LeagueOffsets.GamesWon); }
        }

        public byte Draws
        {
            get { return ProcessManager.ReadByte(MemoryAddress + LeagueOffsets.GamesDraws); }
            set { ProcessManager.WriteByte(value, MemoryAddress + LeagueOffsets.GamesDraws); }
        }

        public byte Lost
        {
            get { return ProcessManager.ReadByte(MemoryAddress + LeagueOffsets.GamesLost); }
            set { ProcessManager.WriteByte(value, MemoryAddress + LeagueOffsets.GamesLost); }
        }

        public byte GoalsScored
        {
            get { return ProcessManager.ReadByte(MemoryAddress + LeagueOffsets.GoalsScored); }
            set { ProcessManager.WriteByte(value, MemoryAddress + LeagueOffsets.GoalsScored); }
        }

        public byte GoalsAllowed
        {
            get { return ProcessManager.ReadByte(MemoryAddress + LeagueOffsets.GoalsAllowed); }
            set { ProcessManager.WriteByte(value, MemoryAddress + LeagueOffsets.GoalsAllowed); }
        }

        /// <summary>
        /// Points are a 16-bit value, unlike the byte counters above, so totals above 255 fit.
        /// </summary>
        public short TotalPts
        {
            get { return ProcessManager.ReadInt16(MemoryAddress + LeagueOffsets.TotalPts); }
            set { ProcessManager.WriteInt16(value, MemoryAddress + LeagueOffsets.TotalPts); }
        }
    }
}
