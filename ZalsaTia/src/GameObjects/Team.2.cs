/*
 * Wraps a team record and turns its fields into properties that read and write through
 * ProcessManager on every use. Plain fields sit at TeamOffsets constants. Linked records are
 * stored as pointers: Club, League and Player getters wrap them in new objects, while Stadium and
 * Manager match them against lists already held by ObjectManager and so can come back null. The
 * player list is an array of 4-byte pointers sized by a count byte; Players reads it and
 * SwapPlayer rewrites one slot in place.
 */
using System;
using System.Collections.Generic;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;
using ZalsaTia.GameObjects;
using ZalsaTia.StaticObjects;
using NORVATEC_Core.Managers;

namespace ZalsaTia.GameObjects
{
    public class Team : BaseObject
    {
        public Team(int memoryAddress)
            : base(memoryAddress)
        {
        }
        /// <summary>
        /// club's memory address
        /// </summary>
        public int ClubAddress
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + TeamOffsets.ClubAddress);

            }
            set
            {
                ProcessManager.WriteInt32(value, MemoryAddress + TeamOffsets.ClubAddress);
            }
        }

        /// <summary>
        /// main, reserve, u18, u21, etc
        /// </summary>
        public SByte Type
        {
            get
            {
                // Read-only signed byte; ToString splices it into a language key, so a Type of 2
                // looks up "/MainWindow/TreeView/Club/Team2/@Name".
                return ProcessManager.ReadSByte(MemoryAddress + TeamOffsets.Type);
            }
        }

        /// <summary>
        /// returns the club this team belongs to
        /// </summary>
        public Club Club
        {
            get
            {
                // Any exception while building the Club is swallowed and reported as null, so
                // callers such as ToString must check for null.
                try
                {
                    return new Club(this.ClubAddress);
                }
                catch
                {
                    return null;
                }
            }
            set
            {
                // value must not be null, because its MemoryAddress is read to overwrite the club
                // pointer.
                ClubAddress = value.MemoryAddress;
            }
        }

        public Int16 Reputation
        {
            get
            {
                return ProcessManager.ReadInt16(MemoryAddress + TeamOffsets.Reputation);
            }
            set
            {
                ProcessManager.WriteInt16(value, MemoryAddress + TeamOffsets.Reputation);
            }
        }

        /// <summary>
        /// number of players currently on the reg & sub list
        /// </summary>
        public int NumberOfPlayers
        {
            get
            {
                // The count is one byte, so it ranges 0 to 255; Players and SwapPlayer give up on
                // values of 200 or more.
                return ProcessManager.ReadByte(MemoryAddress + TeamOffsets.NumberOfPlayers); ;
            }
            set
            {
                // The cast keeps only the low 8 bits, so 300 would be stored as 44; the pointer
                // array itself is left as it is.
                ProcessManager.WriteByte((byte)value, MemoryAddress + TeamOffsets.NumberOfPlayers);
            }
        }

        public int PlayersListAddress
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + TeamOffsets.PlayersAddress);
            }
        }

        /// <summary>
        /// Private properies used by the Stadium propery
        /// </summary>
        private int StadiumAddress
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + TeamOffsets.StadiumAddress);
            }
            set
            {
                ProcessManager.WriteInt32(value, MemoryAddress + TeamOffsets.StadiumAddress);
            }
        }

        public Stadium Stadium
        {
            get
            {
                // Zero yields a placeholder Stadium(0) rather than null; any other pointer is
                // matched against ObjectManager.Stadiums, and List.Find returns null when no
                // loaded stadium has that address.
                if (StadiumAddress != 0)
                {
                    return ObjectManager.Stadiums.Find(a => a.MemoryAddress == StadiumAddress);
                }
                else return new Stadium(0);
            }
            set
            {
                StadiumAddress = value.MemoryAddress;
            }
        }

        private int LeagueAddress
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + TeamOffsets.LeagueAddress);
            }
        }

        public League League
        {
            get
            {
                // Only a negative pointer gives null; zero or any positive value is wrapped in a
                // League as it stands.
                if (LeagueAddress > -1)
                {
                    return new League(LeagueAddress);
                }
                else return null;
            }
        }

        /// <summary>
        /// Returns the Number of competitions that this team plays in
        /// </summary>
        public Byte NumberOfCompetitions
        {
            get
            {
                int CompetitionStart_Address = ProcessManager.ReadInt32(
                    MemoryAddress + TeamOffsets.CompetitionsAddress);

                // The count byte lies 4 bytes after the list pointer field, the same layout
                // Competitions reads.
                return ProcessManager.ReadByte(
                    MemoryAddress + TeamOffsets.CompetitionsAddress + 4);
            }
        }

        public List<League> Competitions
        {
            get
            {
                List<League> tempList = new List<League>();

                Int32 CompetitionStart_Address = ProcessManager.ReadInt32(
                    MemoryAddress + TeamOffsets.CompetitionsAddress);

                Byte numberOfCompetition = ProcessManager.ReadByte(
                    MemoryAddress + TeamOffsets.CompetitionsAddress + 4);

                // Entries are 12 bytes apart and each begins with a League pointer, so for i = 2
                // the pointer is read at CompetitionStart_Address + 24; a count of 0 gives an
                // empty list.
                for (int i = 0; i < numberOfCompetition; i++)
                {
                    tempList.Add(new League(ProcessManager.ReadInt32(
                        CompetitionStart_Address + (12 * i))));
                }

                return tempList;
            }
        }

        /// <summary>
        /// Getter to return all the players in this team
        /// </summary>
        public List<Player> Players
        {
            get
            {
                Int32 numPlayers = NumberOfPlayers;
                Int32 startAdd = PlayersListAddress;
                // A count of 200 or more yields null instead of a list, so callers must handle
                // null as well as an empty list.
                if (numPlayers < 200)
                {
                    List<Player> tempList = new List<Player>();
                    for (Int32 i = 0; i < numPlayers; i++)
                    {
                        // Slot 3, for example, is read from startAdd + 12. Each slot is classified
                        // by the value at its person offset: a match with PlayerValue makes a
                        // Player, otherwise the PlayerStaff offset and PlayerStaffValue are tried,
                        // and a slot matching neither is left out.
                        Int32 ptrReference = ProcessManager.ReadInt32(startAdd + i * 4);
                        Int32 personRef = ProcessManager.ReadInt32(ptrReference +
                                                    PlayerOffsets.PersonMemoryAddress);
                        if (personRef == Global.version.MemoryAddresses.PlayerValue)
                        {
                            tempList.Add(new Player(ptrReference));
                        }
                        else
                        {
                            personRef = ProcessManager.ReadInt32(ptrReference +
                                                    PlayerStaffOffsets.PersonMemoryAddress);
                            if (personRef == Global.version.MemoryAddresses.PlayerStaffValue)
                            {
                                tempList.Add((Player)new PlayerStaff(ptrReference));
                            }
                        }
                    }
                    return tempList;
                }
                return null;
            }
        }

        /// <summary>
        /// Gets or sets the team's current manager.
        /// </summary>
        public Staff Manager
        {
            get
            {
                // The stored pointer is compared with the ManagerAddress of each loaded staff
                // member, so the result is null when NonPlayingStaff has no match; the setter
                // writes value.ManagerAddress back and needs a non-null value.
                Int32 ManagerAdd = ProcessManager.ReadInt32(MemoryAddress + 
                                                TeamOffsets.ManagerAddress);
                return ObjectManager.NonPlayingStaff.Find(s => s.ManagerAddress == ManagerAdd);
            }
            set
            {
                ProcessManager.WriteInt32(value.ManagerAddress, MemoryAddress +
                                                TeamOffsets.ManagerAddress);
            }
        }
        
        public Int16 ManagerStatus
        {
            get
            {
                // A negative TeamOffsets.ManagerStatus turns the field off: the getter returns -2
                // and the setter writes nothing.
                if (TeamOffsets.ManagerStatus > -1)
                    return ProcessManager.ReadInt16(MemoryAddress + 
                                                    TeamOffsets.ManagerStatus);
                else return -2;
            }
            set
            {
                if (TeamOffsets.ManagerStatus > -1)
                    ProcessManager.WriteInt16(value, MemoryAddress + TeamOffsets.ManagerStatus);
            }
        }


        /// <summary>
        /// Allows the swapping of a player on the team
        /// </summary>
        public Boolean SwapPlayer(Player original, Player newOne)
        {
            // Walks the same pointer array as Players and overwrites the first slot whose address
            // equals original's with newOne's address; the count is not changed, and false comes
            // back when no slot matches or the count is 200 or more.
            Int32 numPlayers = NumberOfPlayers;
            Int32 startAdd = PlayersListAddress;
            if (numPlayers < 200)
            {
                for (Int32 i = 0; i < numPlayers; i++)
                {
                    Int32 ptrReference = ProcessManager.ReadInt32(startAdd + i * 4);
                    Player pl = new Player(ptrReference);
                    if (pl.MemoryAddress == original.MemoryAddress)
                    {
                        ProcessManager.WriteInt32(newOne.MemoryAddress, startAdd + i * 4);

                        return true;
                    }
                }
                return false;
            }
            return false;
        }

        public override string ToString()
        {
            // When the lookup for this Type returns "BAD LANG FILE", the TeamUnknown label is used
            // instead.
            string label = "";
            if ((label =
                LanguageManager.getString("/MainWindow/TreeView/Club/Team" + Type + "/@Name"))
                                                                    == "BAD LANG FILE")
            {
                label = LanguageManager.getString
                    ("/MainWindow/TreeView/Club/TeamUnknown/@Name");
            }

            // This uses the Shortname for the club as well as the type of team
            Club club = this.Club;
            // With no club only the label is returned; otherwise the result is the short name,
            // followed by a space and the label when the label is not empty.
            if (club == null)
                return label;
            if (label != "")
                return (club.ShortName.ToString() + " " + label);
            else return club.ShortName.ToString();
        }
    }
}
