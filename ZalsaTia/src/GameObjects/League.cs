/*
 * Wraps one competition record at MemoryAddress and reads its fields live through ProcessManager
 * with Offsets.LeagueOffsets. The competition points to a list of stage tables, and the count of
 * that list is taken as the current stage. StandingsAddress picks one stage's table, and
 * LeagueType and Standings read a marker word at the start of that table to tell a group table
 * from a flat table of team rows. Standings then walks the chosen layout and returns Group or
 * Standing wrappers in a List<object>.
 */
using System.Collections.Generic;
using ZalsaTia.DataManagment;

namespace ZalsaTia.GameObjects
{
    public class League : BaseObject
    {
        public League(int memoryAddress)
            : base(memoryAddress)
        {
        }

        public int ID
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + Offsets.LeagueOffsets.Id);
            }
        }

        public override string ToString()
        {
            return Name;
        }

        public string Name
        {
            get
            {
                return ProcessManager.ReadString(MemoryAddress + Offsets.LeagueOffsets.Name);
            }
        }

        public Continent Continent
        {
            get
            {
                int conMemoryAddress = ProcessManager.ReadInt32(MemoryAddress + Offsets.LeagueOffsets.Continent);
                // A zero or negative pointer gives a Continent built from -1 rather than null.
                if (conMemoryAddress > 0)
                {
                    return new Continent(conMemoryAddress);
                }
                else return new Continent(-1);
            }
        }

        public Nation Nation
        {
            get
            {
                int nationMemoryAddress = ProcessManager.ReadInt32(MemoryAddress + Offsets.LeagueOffsets.Nation);
                // Same rule as Continent: a zero or negative pointer gives a Nation built from -1.
                if (nationMemoryAddress > 0)
                {
                    return new Nation(nationMemoryAddress);
                }
                else return new Nation(-1);
            }
        }

        public byte Reputation
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + Offsets.LeagueOffsets.Reputation);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + Offsets.LeagueOffsets.Reputation);
            }
        }

        public int StandingsAddress(byte? selectStage)
        {
            // The first read gives the start of the stage pointer list, and the second read
            // further down replaces addr with one entry of that list.
            int addr = ProcessManager.ReadInt32(MemoryAddress + Offsets.LeagueOffsets.StandingsAddress);
            byte currentStage = 1;
            if (!selectStage.HasValue)
            {
                // Stages are numbered from 1, and with no stage given the list's count is used, so
                // the last entry is chosen.
                currentStage = (byte)ProcessManager.GetNumberOfObjects(MemoryAddress + Offsets.LeagueOffsets.StandingsAddress, 4);
            }
            else
            {
                currentStage = selectStage.Value;
            }
            // For example, stage 3 reads the pointer at list start + 8, while stage 0 reads the 4
            // bytes just before the list.
            addr = ProcessManager.ReadInt32(addr + 4 * (currentStage - 1));
            return addr;
        }

        public byte CurrentStage
        {
            get
            {
                int addr = ProcessManager.ReadInt32(MemoryAddress + Offsets.LeagueOffsets.StandingsAddress);
                // This is the same count that StandingsAddress(null) uses, truncated to a byte.
                byte currentStage = (byte)ProcessManager.GetNumberOfObjects(MemoryAddress + Offsets.LeagueOffsets.StandingsAddress, 4);
                return currentStage;
            }
        }

        public LeagueType LeagueType
        {
            get
            {
                int standing = StandingsAddress(null);
                // The first 4 bytes of the latest stage's table are compared with the two known
                // marker values, and any other value counts as Unknown.
                int cType = ProcessManager.ReadInt32(standing);
                if (cType == Offsets.LeagueOffsets.GROUP_COMPETITION_VALUE)
                {
                    return GameObjects.LeagueType.Groups;
                }
                else if (cType == Offsets.LeagueOffsets.NORMAL_COMPETITION_VALUE)
                {
                    return GameObjects.LeagueType.Normal;
                }
                else return GameObjects.LeagueType.Unknown;
            }
        }

        public int getFlag()
        {
            // Passing CurrentStage selects the same table as StandingsAddress(null), so this
            // returns the marker word that LeagueType tests.
            int standing = StandingsAddress(CurrentStage);
            return ProcessManager.ReadInt32(standing);
        }

        public List<object> Standings(byte? stage)
        {
            int standing = StandingsAddress(stage);
            int cType = ProcessManager.ReadInt32(standing);
            List<object> groups = null;
            // The stage table is read before this check runs, and any stage above 10 then gives
            // null.
            if (stage.HasValue && stage.Value > 10)
            {
                return null;
            }
            // Any marker other than the normal one, Unknown included, is read as a group table.
            // Such a table has a count, which gives null if above 100, and then a pointer list
            // whose entries point to records holding the Group address at GroupAddress.
            if (cType != Offsets.LeagueOffsets.NORMAL_COMPETITION_VALUE)
            {
                int numGroups = ProcessManager.GetNumberOfObjects(standing + Offsets.LeagueOffsets.NumberOfGroups, 4);
                if (numGroups > 100)
                {
                    return null;
                }
                standing = ProcessManager.ReadInt32(standing + Offsets.LeagueOffsets.GroupsListAddress);
                groups = new List<object>(numGroups);
                for (int i = 0; i < numGroups; i++)
                {
                    int group = ProcessManager.ReadInt32(standing + 4 * i);
                    group = ProcessManager.ReadInt32(group + Offsets.LeagueOffsets.GroupAddress);
                    groups.Add(new Group(group));
                }
                return groups;
            }
            if (cType == Offsets.LeagueOffsets.NORMAL_COMPETITION_VALUE)
            {
                // The team count is a single byte, and a count of 0 or of 100 and up gives null.
                int numTeams = ProcessManager.ReadByte(standing + Offsets.LeagueOffsets.NumberOfTeams);
                if (numTeams > 0 && numTeams < 100)
                {
                    // Unlike groups, rows sit inline StandingLength bytes apart, so row i is at
                    // list start + StandingLength * i; for example, row 2 is at start + 2 *
                    // StandingLength.
                    standing = ProcessManager.ReadInt32(standing + Offsets.LeagueOffsets.StandingsListAddress);
                    groups = new List<object>(numTeams);
                    for (int i = 0; i < numTeams; i++)
                    {
                        groups.Add(new Standing(standing + (Offsets.LeagueOffsets.StandingLength * i)));
                    }
                    return groups;
                }
            }
            return null;
        }
    }
}
