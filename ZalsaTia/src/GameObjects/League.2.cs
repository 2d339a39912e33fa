/*
 * Reads competition data from process memory. League finds the stage table through a pointer,
 * picks a stage (by default the current-stage byte just after that pointer) and checks the stage
 * record's first int to decide the layout. Standings then builds either Group objects, each one
 * pointing at a block of inline Standing records, or Standing records laid out directly after one
 * another. Every object only holds an address; all values are read live.
 */
using System.Collections.Generic;
using System.Linq;

using ZalsaTia.DataManagment;

namespace ZalsaTia.GameObjects
{
    public class League : BaseObject
    {
        public League(int memoryAddress)
            : base(memoryAddress)
        { }

        /// <summary>
        /// Read-only; League offers no setter for the ID.
        /// </summary>
        public int ID { get { return ProcessManager.ReadInt32(MemoryAddress + Offsets.LeagueOffsets.Id); } }
		
        public override string ToString()
        {
            return Name;
        }

        #region Overrides

        public string Name
        {
            get
            {
                return ProcessManager.ReadString(MemoryAddress + Offsets.LeagueOffsets.Name);
            }
        }
        /// <summary>
        /// A stored pointer of 0 or less, including any address with the top bit set once read as a
        /// signed int, yields Continent(-1) instead of null.
        /// </summary>
        public Continent Continent
        {
            get
            {
                int continentAddress = ProcessManager.ReadInt32(MemoryAddress + Offsets.LeagueOffsets.Continent);
                if (continentAddress > 0)
                    return new Continent(continentAddress);
                return new Continent(-1);
            }
        }
        /// <summary>
        /// Same rule as Continent: a non-positive pointer gives Nation(-1).
        /// </summary>
        public Nation Nation
        {
            get
            {
                int nationAddress = ProcessManager.ReadInt32(MemoryAddress + Offsets.LeagueOffsets.Nation);
                if (nationAddress > 0)
                    return new Nation(nationAddress);
                return new Nation(-1);
            }
        }

        public byte Reputation
        {
            get { return ProcessManager.ReadByte(MemoryAddress + Offsets.LeagueOffsets.Reputation); }
            set { ProcessManager.WriteByte(value, MemoryAddress + Offsets.LeagueOffsets.Reputation); }
        }

        /// <summary>
        /// The table pointer sits at StandingsAddress and the current stage byte 4 bytes after it.
        /// Stages count from 1: stage 1 reads the int at table+0 and stage 3 reads table+8. The
        /// byte is promoted to int before subtracting, so stage 0 reads the int at table-4.
        /// </summary>
        public int StandingsAddress(byte? selectStage)
        {
            int memoryAddress = ProcessManager.ReadInt32(MemoryAddress + Offsets.LeagueOffsets.StandingsAddress);
            byte stage;
            if (!selectStage.HasValue)
                stage = ProcessManager.ReadByte(MemoryAddress + Offsets.LeagueOffsets.StandingsAddress + 4);
            else
                stage = selectStage.Value;
            memoryAddress = ProcessManager.ReadInt32(memoryAddress + 4 * (stage - 1));
            return memoryAddress;
        }

        /// <summary>
        /// Returns the same byte that StandingsAddress(null) uses as its default stage.
        /// </summary>
        public byte CurrentStage
        {
            get
            {
                int memoryAddress = ProcessManager.ReadInt32(MemoryAddress + Offsets.LeagueOffsets.StandingsAddress);
                byte stage = ProcessManager.ReadByte(MemoryAddress + Offsets.LeagueOffsets.StandingsAddress + 4);
                return stage;
            }
        }
        /// <summary>
        /// Reads the first int of the current stage's record; any value other than the two known
        /// constants gives Unknown.
        /// </summary>
        public LeagueType LeagueType
        {
            get
            {
                int memoryAddress = StandingsAddress(null);
                int leagueType = ProcessManager.ReadInt32(memoryAddress);
                if (leagueType == Offsets.LeagueOffsets.GROUP_COMPETITION_VALUE)
                    return ZalsaTia.GameObjects.LeagueType.Groups;
                else if (leagueType == Offsets.LeagueOffsets.NORMAL_COMPETITION_VALUE)
                    return ZalsaTia.GameObjects.LeagueType.Normal;
                return ZalsaTia.GameObjects.LeagueType.Unknown;
            }
        }
        /// <summary>
        /// The returned list holds Group objects for group stages and Standing objects for normal
        /// stages, so callers must check the element type. It returns null for an unknown type, or
        /// for a normal stage with zero teams.
        /// </summary>
        public List<object> Standings(byte? stage)
        {
            int memoryAddress = StandingsAddress(stage);

            int leagueType = ProcessManager.ReadInt32(memoryAddress);
            List<object> Teams = null;

            // A group count of zero returns an empty list, not null.
            if (leagueType == Offsets.LeagueOffsets.GROUP_COMPETITION_VALUE)
            {
                int numberOfGroups = ProcessManager.ReadByte(memoryAddress + Offsets.LeagueOffsets.NumberOfGroups);
                memoryAddress = ProcessManager.ReadInt32(memoryAddress + Offsets.LeagueOffsets.GroupsListAddress);
                Teams = new List<object>(numberOfGroups);
                for (int i = 0; i < numberOfGroups; i++)
                {
                    // Each list slot is a pointer to a group entry; the group's standings block
                    // address is read from GroupAddress inside that entry, so there are two
                    // dereferences.
                    int address = ProcessManager.ReadInt32(memoryAddress + 4 * i);
                    address = ProcessManager.ReadInt32(address + Offsets.LeagueOffsets.GroupAddress);
                    Teams.Add(new Group(address));
                }
                return Teams;
            }
            else if (leagueType == Offsets.LeagueOffsets.NORMAL_COMPETITION_VALUE)
            {
                int numberOfTeams = ProcessManager.ReadByte(memoryAddress + Offsets.LeagueOffsets.NumberOfTeams);
                if (numberOfTeams > 0)
                {
                    // Here the standings are inline records, StandingLength bytes apart, kept in
                    // memory order rather than sorted by Position.
                    memoryAddress = ProcessManager.ReadInt32(memoryAddress + Offsets.LeagueOffsets.StandingsListAddress);
                    Teams = new List<object>(numberOfTeams);

                    for (int i = 0; i < numberOfTeams; i++)
                    {
                        Teams.Add(new Standing(memoryAddress + Offsets.LeagueOffsets.StandingLength * i));
                    }
                    return Teams;
                }
            }
            return null;
        }
        #endregion
    }

    public class Standing : BaseObject
    {
        public Standing(int memoryAddress) : base(memoryAddress) { }

        #region Standing

        /// <summary>
        /// The stored position counts from 0, so 0 shows as 1; a stored 255 wraps to 0 through the
        /// byte cast.
        /// </summary>
        public byte Position { get { return (byte)(ProcessManager.ReadByte(MemoryAddress + Offsets.LeagueOffsets.Position) + 1); } }
        public int TeamAddress { get { return ProcessManager.ReadInt32(MemoryAddress + Offsets.LeagueOffsets.TeamAddress); }
            set { ProcessManager.WriteInt32(value, MemoryAddress + Offsets.LeagueOffsets.TeamAddress); }
        }
        /// <summary>
        /// Builds a new Team on each get; setting writes the team's address into TeamAddress, and
        /// setting null throws.
        /// </summary>
        public Team Team { get { return new Team(TeamAddress); }
            set { TeamAddress = value.MemoryAddress; }
        }
        /// <summary>
        /// Reads the team pointer and delegates to Team.ToString each time.
        /// </summary>
        public string TeamName { get { return Team.ToString(); } }
        public byte GamesPlayed
        {
            get { return ProcessManager.ReadByte(MemoryAddress + Offsets.LeagueOffsets.GamesPlayed); }
            set { ProcessManager.WriteByte(value, MemoryAddress + Offsets.LeagueOffsets.GamesPlayed); }
        }
        public byte Wins
        {
            get { return ProcessManager.ReadByte(MemoryAddress + Offsets.LeagueOffsets.GamesWon); }
            set { ProcessManager.WriteByte(value, MemoryAddress + Offsets.LeagueOffsets.GamesWon); }
        }
        public byte Draws
        {
            get { return ProcessManager.ReadByte(MemoryAddress + Offsets.LeagueOffsets.GamesDraws); }
            set { ProcessManager.WriteByte(value, MemoryAddress + Offsets.LeagueOffsets.GamesDraws); }
        }
        public byte Lost
        {
            get { return ProcessManager.ReadByte(MemoryAddress + Offsets.LeagueOffsets.GamesLost); }
            set { ProcessManager.WriteByte(value, MemoryAddress + Offsets.LeagueOffsets.GamesLost); }
        }
        public byte GoalsScored
        {
            get { return ProcessManager.ReadByte(MemoryAddress + Offsets.LeagueOffsets.GoalsScored); }
            set { ProcessManager.WriteByte(value, MemoryAddress + Offsets.LeagueOffsets.GoalsScored); }
        }
        public byte GoalsAllowed
        {
            get { return ProcessManager.ReadByte(MemoryAddress + Offsets.LeagueOffsets.GoalsAllowed); }
            set { ProcessManager.WriteByte(value, MemoryAddress + Offsets.LeagueOffsets.GoalsAllowed); }
        }
        /// <summary>
        /// Points are a 16-bit value, unlike the single-byte counters above.
        /// </summary>
        public short TotalPts
        {
            get { return ProcessManager.ReadInt16(MemoryAddress + Offsets.LeagueOffsets.TotalPts); }
            set { ProcessManager.WriteInt16(value, MemoryAddress + Offsets.LeagueOffsets.TotalPts); }
        }

        #endregion
    }

    public class Group : BaseObject
    {
        public Group(int memoryAddress) : base(memoryAddress) { }
        /// <summary>
        /// The team count is the byte just before the group's standings block, at MemoryAddress-4.
        /// </summary>
        public byte NumberOfTeams { get { return ProcessManager.ReadByte(MemoryAddress - 0x4); } }

        public List<Standing> Standings
        {
            get
            {
                // A count of 30 or more returns null. NumberOfTeams is re-read from memory on
                // every loop check.
                if (NumberOfTeams < 30)
                {
                    List<Standing> Standings = new List<Standing>(NumberOfTeams);
                    for (int i = 0; i < NumberOfTeams; i++)
                    {
                        Standings.Add(new Standing(MemoryAddress + ZalsaTia.Offsets.LeagueOffsets.StandingLength * i));
                    }
                    // The sort is by 1-based Position, ascending; OrderBy keeps memory order for
                    // equal positions and returns a new list.
                    return Standings.OrderBy(p => p.Position).ToList();
                }
                return null;
            }
        }
    }
}
