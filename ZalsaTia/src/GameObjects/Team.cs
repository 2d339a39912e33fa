/*
 * Wraps one team record at MemoryAddress in the running game and turns every property access into
 * a fresh read or write through ProcessManager at MemoryAddress plus a field offset from
 * Offsets.TeamOffsets. Nothing is cached, so two reads can differ if the game changes the data in
 * between. Linked records such as club, stadium, league, competitions and manager are stored as
 * pointers. Getters follow a pointer either by wrapping the address in a new object or by matching
 * it against ObjectManager's lists, and setters write the other object's address back. The squad
 * is a pointer array that Players reads and SwapPlayer rewrites in place.
 */
using System;
using System.Collections.Generic;
using ZalsaTia.DataManagment;
using NORVATEC_Core.Helpers;

namespace ZalsaTia.GameObjects
{
    public class Team : BaseObject
    {
        public Team(int memoryAddress)
            : base(memoryAddress)
        {
        }

        [ShowInGUI(false)]
        public int ClubAddress
        {
            get
            {
                // This is the raw pointer to the club record, and writing it relinks the team to
                // another club in the game's own memory.
                return ProcessManager.ReadInt32(MemoryAddress + Offsets.TeamOffsets.ClubAddress);
            }
            set
            {
                ProcessManager.WriteInt32(value, MemoryAddress + Offsets.TeamOffsets.ClubAddress);
            }
        }

        public sbyte Type
        {
            get
            {
                // Read-only value that ToString puts into a language key, so each type number can
                // have its own display name.
                return ProcessManager.ReadSByte(MemoryAddress + Offsets.TeamOffsets.Type);
            }
        }

        public Club Club
        {
            get
            {
                // Any exception thrown while building the Club is swallowed and reported as null,
                // so callers must check for null before using the result.
                try
                {
                    return new Club(ClubAddress);
                }
                catch
                {
                    return null;
                }
            }
            set
            {
                // A null value throws NullReferenceException here, before anything is written to
                // memory.
                ClubAddress = value.MemoryAddress;
            }
        }

        public short Reputation
        {
            get
            {
                return ProcessManager.ReadInt16(MemoryAddress + Offsets.TeamOffsets.Reputation);
            }
            set
            {
                ProcessManager.WriteInt16(value, MemoryAddress + Offsets.TeamOffsets.Reputation);
            }
        }

        public int NumberOfPlayers
        {
            get
            {
                // The squad list's header starts at PlayersAddress (NumberOfPlayers is its end
                // pointer); entries are 4 bytes, the same step Players and SwapPlayer use.
                return ProcessManager.GetNumberOfObjects(MemoryAddress + Offsets.TeamOffsets.PlayersAddress, 4);
            }
            set
            {
                // The cast to byte wraps large counts, for example 260 is written as 4, and only
                // the count changes, not the array it describes.
                ProcessManager.SetNumberOfObjects(MemoryAddress + Offsets.TeamOffsets.PlayersAddress, (byte)value, 4);
            }
        }

        public int PlayersListAddress
        {
            get
            {
                // Start of the squad array, which holds one 4-byte address per entry for
                // NumberOfPlayers entries.
                return ProcessManager.ReadInt32(MemoryAddress + Offsets.TeamOffsets.PlayersAddress);
            }
        }

        private int StadiumAddress
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + Offsets.TeamOffsets.StadiumAddress);
            }
            set
            {
                ProcessManager.WriteInt32(value, MemoryAddress + Offsets.TeamOffsets.StadiumAddress);
            }
        }

        public Stadium Stadium
        {
            get
            {
                // A zero pointer means no stadium and gives a new Stadium(0) rather than null. A
                // non-zero pointer is looked up in ObjectManager.Stadiums, where Find returns null
                // if no entry has that address, and StadiumAddress is read from memory again for
                // every entry compared.
                if (StadiumAddress != 0)
                {
                    return ObjectManager.Stadiums.Find(a => a.MemoryAddress == StadiumAddress);
                }
                else
                {
                    return new Stadium(0);
                }
            }
            set
            {
                // Stores the stadium object's address, so value must not be null.
                StadiumAddress = value.MemoryAddress;
            }
        }

        private int LeagueAddress
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + Offsets.TeamOffsets.LeagueAddress);
            }
        }

        public League League
        {
            get
            {
                // Any non-negative pointer, zero included, is wrapped in a League, and only a
                // negative value gives null.
                if (LeagueAddress > -1)
                {
                    return new League(LeagueAddress);
                }
                return null;
            }
        }

        public byte NumberOfCompetitions
        {
            get
            {
                return (byte)ProcessManager.GetNumberOfObjects(MemoryAddress + Offsets.TeamOffsets.CompetitionsAddress, 4);
            }
        }

        public List<League> Competitions
        {
            get
            {
                List<League> Comps = new List<League>();
                // Follows the pointer at CompetitionsAddress to an array whose entries are 0xC
                // bytes apart, and takes the first 4 bytes of each entry as a league address, for
                // example entry 2 is read at addr + 0x18.
                int addr = ProcessManager.ReadInt32(MemoryAddress + Offsets.TeamOffsets.CompetitionsAddress);
                // The count comes from the same field offset, through NumberOfCompetitions, and is
                // truncated to a byte.
                byte maxComps = NumberOfCompetitions;
                for (int i = 0; i < maxComps; i++)
                {
                    int compAdd = ProcessManager.ReadInt32(addr + 0xC * i);
                    Comps.Add(new League(compAdd));
                }
                return Comps;
            }
        }

        public List<Player> Players
        {
            get
            {
                int maxPlayers = NumberOfPlayers;
                int addr = PlayersListAddress;
                // A count of 200 or more is treated as unreadable and gives null instead of a
                // list, while a count of 0 gives an empty list.
                if (maxPlayers < 200)
                {
                    List<Player> players = new List<Player>();
                    for (int i = 0; i < maxPlayers; i++)
                    {
                        int playerAddress = ProcessManager.ReadInt32(addr + i * 4);
                        // Each entry is classified by reading a marker at the Player layout's
                        // PersonMemoryAddress offset, and an entry whose marker equals the
                        // version's PlayerValue becomes a plain Player.
                        int value = ProcessManager.ReadInt32(playerAddress + Offsets.PlayerOffsets.PersonMemoryAddress);
                        if (value == Global.version.MemoryAddresses.PlayerValue)
                        {
                            players.Add(new Player(playerAddress));
                            continue;
                        }
                        else
                        {
                            // Otherwise the marker is read again at the PlayerStaff offset.
                            // Entries that match neither marker are skipped, so the list can be
                            // shorter than NumberOfPlayers.
                            value = ProcessManager.ReadInt32(playerAddress + Offsets.PlayerStaffOffsets.PersonMemoryAddress);
                            if (value == Global.version.MemoryAddresses.PlayerStaffValue)
                            {
                                players.Add(new PlayerStaff(playerAddress));
                            }
                            continue;
                        }
                    }
                    return players;
                }
                return null;
            }
        }

        public Staff Manager
        {
            get
            {
                // The team holds a ManagerAddress rather than the staff object, so the Staff is
                // found by scanning ObjectManager.NonPlayingStaff, and the result is null when
                // none matches.
                int ManagerAdd = ProcessManager.ReadInt32(MemoryAddress + Offsets.TeamOffsets.ManagerAddress);
                return ObjectManager.NonPlayingStaff.Find(s => s.ManagerAddress == ManagerAdd);
            }
            set
            {
                // Writes the staff member's ManagerAddress, the same value the getter matches on,
                // so a null value throws before anything is written.
                ProcessManager.WriteInt32(value.ManagerAddress, MemoryAddress + Offsets.TeamOffsets.ManagerAddress);
            }
        }

        [ShowInGUI(false)]
        public short ManagerStatus
        {
            get
            {
                // An offset of -1 or below means the field is absent for the loaded version; the
                // getter then returns -2, which is not a value read from memory.
                if (Offsets.TeamOffsets.ManagerStatus > -1)
                {
                    return ProcessManager.ReadInt16(MemoryAddress + Offsets.TeamOffsets.ManagerStatus);
                }
                else
                {
                    return -2;
                }
            }
            set
            {
                // With no offset for this version, the setter silently writes nothing.
                if (Offsets.TeamOffsets.ManagerStatus > -1)
                {
                    ProcessManager.WriteInt16(value, MemoryAddress + Offsets.TeamOffsets.ManagerStatus);
                }
            }
        }

        /// <summary>
        /// Overwrites the first squad slot that holds original's address with newOne's address and
        /// returns true. It returns false if original is not found or the count is 200 or more;
        /// NumberOfPlayers is left unchanged, and newOne is not checked against the rest of the
        /// squad.
        /// </summary>
        public bool SwapPlayer(Player original, Player newOne)
        {
            int numPlayers = NumberOfPlayers;
            int addr = PlayersListAddress;
            if (numPlayers < 200)
            {
                for (int i = 0; i < numPlayers; i++)
                {
                    int playerAddress = ProcessManager.ReadInt32(addr + i * 4);
                    Player p = new Player(playerAddress);
                    if (p.MemoryAddress == original.MemoryAddress)
                    {
                        ProcessManager.WriteInt32(newOne.MemoryAddress, addr + i * 4);
                        return true;
                    }
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        public override string ToString()
        {
            // For Type 2 the key is "/MainWindow/TreeView/Club/Team2/@Name". If getString returns
            // "BAD LANG FILE", the TeamUnknown name is used instead, and an empty name leaves just
            // Club.ShortName.
            string r = "";
            //Get the team type name
            if ((r = NORVATEC_Core.Managers.LanguageManager.getString("/MainWindow/TreeView/Club/Team" + Type + "/@Name")) == "BAD LANG FILE") r = NORVATEC_Core.Managers.LanguageManager.getString("/MainWindow/TreeView/Club/TeamUnknown/@Name");
            Club club = Club;
            if (club == null)
                return r;
            if (r != "")
            {
                return club.ShortName + " " + r;
            }
            else
                return club.ShortName;
        }
    }
}
