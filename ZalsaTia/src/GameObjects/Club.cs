/*
 * Wraps one club record in the running game's memory and exposes its fields as properties that
 * read or write that memory on every access through ProcessManager, at offsets taken from
 * ClubOffsets. Scalar fields sit directly in the record. Teams, staff groups, kits, sponsors,
 * clauses, loans, affiliations and linked clubs are each reached through a list pointer in the
 * record, whose entries are 32-bit pointers to further objects wrapped in their own classes.
 * Relations are the exception: they are stored inline at a fixed stride. Most list getters refuse
 * implausibly large counts, and the Swap methods rewrite single slots of a staff list in place.
 */
using System;
using System.Collections.Generic;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;
using NORVATEC_Core.Helpers;


namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// Adds no fields of its own, so nothing is cached: every property recomputes its value from
    /// memory, and two reads can differ if the game changes the record in between.
    /// </summary>
    public class Club : BaseObject
    {
        /// <summary>
        /// Every offset used below is added to this base address.
        /// </summary>
        public Club(int memoryAddress)
            : base(memoryAddress) { }

        /// <summary>
        /// Falls back from Name to ShortName and then to an empty string, so a club with no full
        /// name still shows up by its short name.
        /// </summary>
        public override string ToString()
        {
            if (Name != "")
            {
                return Name;
            }
            else if (!string.IsNullOrEmpty(ShortName))
            {
                return ShortName;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Orders clubs by Name using string.CompareTo, which is culture-sensitive. When the other
        /// club has no full name, its ShortName is used as the comparison key instead, so clubs
        /// known only by a short name still sort among the others. obj must be a Club, or the cast
        /// throws InvalidCastException.
        /// </summary>
        public override int CompareTo(object obj)
        {
            Club otherClub = (Club)obj;

            if (!string.IsNullOrEmpty(otherClub.Name))
                return this.Name.CompareTo(otherClub.Name);
            else
                return this.Name.CompareTo(otherClub.ShortName);
        }

        #region Data Properties and Functions

        public string Name
        {
            get
            {
                // A null read becomes an empty string, which ToString and the setter's length
                // check depend on.
                return ProcessManager.ReadString(MemoryAddress + ClubOffsets.Name) ?? "";
            }
            set
            {
                // The setter only overwrites the existing text in place. The new value is padded
                // with spaces to the current length, and the write is limited to that length, so
                // the stored name never grows. For example, replacing a 10-character name with a
                // 4-character one writes those 4 characters followed by six spaces. If the current
                // name is empty, nothing is written at all.
                int currentLenght = Name.Length;
                if (currentLenght > 0)
                {
                    value = value.PadRight(Name.Length);
                    ProcessManager.WriteString(MemoryAddress + ClubOffsets.Name, null, value, currentLenght);
                }
            }
        }

        public string ShortName
        {
            get
            {
                // Unlike Name, a null read is passed through unchanged, which AllNames and
                // ToString must tolerate.
                return ProcessManager.ReadString(MemoryAddress + ClubOffsets.ShortName);
            }
        }

        public byte MaxAffiliatedClubNumber
        {
            get
            {
                // Reads the capacity of the affiliations list through
                // GetNumberOfPreAllocatedObjects, as opposed to NumberOfAffiliatedClubs, which
                // uses GetNumberOfObjects for the entries in use. The result is cast to a byte.
                return (byte)ProcessManager.GetNumberOfPreAllocatedObjects(MemoryAddress + ClubOffsets.AffiliationsListAddress, 4);
            }
        }

        public byte NumberOfAffiliatedClubs
        {
            get
            {
                return (byte)ProcessManager.GetNumberOfObjects(MemoryAddress + ClubOffsets.AffiliationsListAddress, 4);
            }
            set
            {
                // Changes only the stored count of the affiliations list, through the same header
                // the getter reads. The 4 matches the 4-byte stride Affiliations uses to walk the
                // pointers.
                ProcessManager.SetNumberOfObjects(MemoryAddress + ClubOffsets.AffiliationsListAddress, value, 4);
            }
        }

        private int AffiliationsListAddress
        {
            get
            {
                // Dereferences the list header to get the start of the pointer array; entry i
                // lives at this address plus i * 4.
                return ProcessManager.ReadInt32(MemoryAddress + ClubOffsets.AffiliationsListAddress);
            }
        }

        public Affiliation[] Affiliations
        {
            get
            {
                // Each slot holds a 32-bit pointer to an affiliation record. With 3 affiliations,
                // the pointers are read from the list start plus 0, 4 and 8.
                Affiliation[] affiliatedClubs = new Affiliation[this.NumberOfAffiliatedClubs];
                for (int i = 0; i < NumberOfAffiliatedClubs; i++)
                {
                    affiliatedClubs[i] = new Affiliation(ProcessManager.ReadInt32(AffiliationsListAddress + (i * 4)));
                }
                return affiliatedClubs;
            }
        }

        public byte NumberOfTeams
        {
            get
            {
                // The count is cast to a byte, so a stored count of 256 would read as 0 and Teams
                // would come back empty.
                return (byte)ProcessManager.GetNumberOfObjects(MemoryAddress + ClubOffsets.TeamsListAddress, 4);
            }
        }

        public int TeamsListAddress
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + ClubOffsets.TeamsListAddress);
            }
        }

        public Team[] Teams
        {
            get
            {
                Team[] teams = new Team[this.NumberOfTeams];
                for (int i = 0; i < NumberOfTeams; i++)
                {
                    // Teams keep list order. AgeAverage, Reputation and FirstTeamManager all treat
                    // index 0 as the first team.
                    teams[i] = new Team(ProcessManager.ReadInt32(TeamsListAddress + (i * 4)));
                }
                return teams;
            }
        }
        public int NumberOfManDirectors
        {
            get
            {
                return ProcessManager.GetNumberOfObjects(MemoryAddress + ClubOffsets.DirectorAddress, 4);
            }
            set
            {
                // Casts to byte before writing, so values above 255 wrap; for example, 300 is
                // stored as 44. The scout, coach and physio setters below behave the same way.
                ProcessManager.SetNumberOfObjects(MemoryAddress + ClubOffsets.DirectorAddress, (byte)value, 4);
            }
        }
        public int ManDirectorsListAddress
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + ClubOffsets.DirectorAddress);
            }
        }
        public List<Staff> ManDirectors
        {
            get
            {
                // Count and list start are read once up front. A count of 200 or more is treated
                // as unreadable, and the getter returns null instead of a list, so callers must
                // check for null.
                int totalNumberOfManDirectors = this.NumberOfManDirectors;
                int listMemoryAddress = ManDirectorsListAddress;
                if (totalNumberOfManDirectors < 200)
                {
                    List<Staff> manDirs = new List<Staff>();
                    for (int i = 0; i < totalNumberOfManDirectors; i++)
                    {
                        int address = ProcessManager.ReadInt32(listMemoryAddress + (i * 4));
                        Staff s = new Staff(address);
                        // Slots whose first name, last name and nickname are all empty are
                        // dropped. The result can therefore be shorter than NumberOfManDirectors,
                        // and its indexes need not match the raw slots that SwapManDirectors
                        // walks.
                        if (s.FirstName != "" || s.LastName != "" || s.Nickname != "")
                            manDirs.Add(s);
                    }
                    return manDirs;
                }
                return null;
            }
        }

        public int NumberOfScouts
        {
            get
            {
                return ProcessManager.GetNumberOfObjects(MemoryAddress + ClubOffsets.ScoutAddress, 4);
            }
            set
            {
                ProcessManager.SetNumberOfObjects(MemoryAddress + ClubOffsets.ScoutAddress, (byte)value, 4);
            }
        }
        public int ScoutListAddress
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + ClubOffsets.ScoutAddress);
            }
        }
        public List<Staff> Scouts
        {
            get
            {
                // Same pattern as ManDirectors: 200 or more scouts yields null rather than a list.
                int totalNumberOfScouts = this.NumberOfScouts;
                int listMemoryAddress = ScoutListAddress;
                if (totalNumberOfScouts < 200)
                {
                    List<Staff> scouts = new List<Staff>();
                    for (int i = 0; i < totalNumberOfScouts; i++)
                    {
                        int address = ProcessManager.ReadInt32(listMemoryAddress + (i * 4));
                        Staff s = new Staff(address);
                        // Nameless slots are skipped, so list positions here do not line up with
                        // the slot positions SwapScouts uses.
                        if (s.FirstName != "" || s.LastName != "" || s.Nickname != "")
                            scouts.Add(s);
                    }
                    return scouts;
                }
                return null;
            }
        }

        public int NumberOfCoaches
        {
            get
            {
                return ProcessManager.GetNumberOfObjects(MemoryAddress + ClubOffsets.CoachesAddress, 4);
            }
            set
            {
                ProcessManager.SetNumberOfObjects(MemoryAddress + ClubOffsets.CoachesAddress, (byte)value, 4);
            }
        }
        public int CoachesListAddress
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + ClubOffsets.CoachesAddress);
            }
        }
        public List<Staff> Coaches
        {
            get
            {
                // Returns null at 200 or more coaches, as the other staff lists do.
                int totalNumberOfCoaches = this.NumberOfCoaches;
                int listMemoryAddress = CoachesListAddress;
                if (totalNumberOfCoaches < 200)
                {
                    List<Staff> coaches = new List<Staff>();
                    for (int i = 0; i < totalNumberOfCoaches; i++)
                    {
                        int address = ProcessManager.ReadInt32(listMemoryAddress + (i * 4));
                        Staff s = new Staff(address);
                        // Coaches with all three name fields empty are left out of the result,
                        // though they still count in NumberOfCoaches.
                        if (s.FirstName != "" || s.LastName != "" || s.Nickname != "")
                            coaches.Add(s);
                    }
                    return coaches;
                }
                return null;
            }
        }

        public int NumberOfPhysio
        {
            get
            {
                return ProcessManager.GetNumberOfObjects(MemoryAddress + ClubOffsets.PhysioAddress, 4);
            }
            set
            {
                ProcessManager.SetNumberOfObjects(MemoryAddress + ClubOffsets.PhysioAddress, (byte)value, 4);
            }
        }
        public int PhysioListAddress
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + ClubOffsets.PhysioAddress);
            }
        }
        public List<Staff> Physio
        {
            get
            {
                // Returns null at 200 or more physios.
                int totalNumberOfPhysio = this.NumberOfPhysio;
                int listMemoryAddress = PhysioListAddress;
                if (totalNumberOfPhysio < 200)
                {
                    List<Staff> physio = new List<Staff>();
                    for (int i = 0; i < totalNumberOfPhysio; i++)
                    {
                        int address = ProcessManager.ReadInt32(listMemoryAddress + (i * 4));
                        Staff s = new Staff(address);
                        // Filters nameless slots, so Physio.Count can be lower than
                        // NumberOfPhysio.
                        if (s.FirstName != "" || s.LastName != "" || s.Nickname != "")
                            physio.Add(s);
                    }
                    return physio;
                }
                return null;
            }
        }

        public Staff Chairman
        {
            get
            {
                // The club stores a pointer to the chairman's manager record. The getter searches
                // ObjectManager.NonPlayingStaff for the staff member whose ManagerAddress matches,
                // and yields null when none does, because List.Find returns the default value.
                int ManagerAdd = ProcessManager.ReadInt32(MemoryAddress + ClubOffsets.Chairman);
                return ObjectManager.NonPlayingStaff.Find(s => (s.ManagerAddress == ManagerAdd));
            }
            set
            {
                // Stores the new chairman's ManagerAddress, the same value the getter matches on,
                // so a later read finds that person if they are in NonPlayingStaff. Assigning null
                // throws NullReferenceException.
                ProcessManager.WriteInt32(value.ManagerAddress, MemoryAddress + ClubOffsets.Chairman);
            }
        }

        public Int16 ChairmanStatus
        {
            get
            {
                // A negative ChairmanStatus offset marks the field as unavailable. The getter then
                // returns -2 and the setter does nothing, so -2 must not be treated as a real
                // status.
                if (ClubOffsets.ChairmanStatus > -1)
                {
                    return ProcessManager.ReadInt16(MemoryAddress + ClubOffsets.ChairmanStatus);
                }
                return -2;
            }
            set
            {
                if (ClubOffsets.ChairmanStatus > -1)
                    ProcessManager.WriteInt16(value, MemoryAddress + ClubOffsets.ChairmanStatus);
            }
        }

        public byte NumberOfKitsAndColours
        {
            get
            {
                // Cast to byte like the other list counters.
                return (byte)ProcessManager.GetNumberOfObjects(MemoryAddress + ClubOffsets.KitsAndColours, 4);
            }
        }

        public List<KitAndColours> KitsAndColours
        {
            get
            {
                byte totalNumberOfKits = NumberOfKitsAndColours;
                // Counts of 100 or more yield null. Otherwise each pointer in the kit list is
                // wrapped in a KitAndColours, with the list pre-sized to the count.
                if (totalNumberOfKits < 100)
                {
                    List<KitAndColours> clubKits = new List<KitAndColours>(totalNumberOfKits);
                    int firstAddress = ProcessManager.ReadInt32(MemoryAddress + ClubOffsets.KitsAndColours);
                    for (int i = 0; i < totalNumberOfKits; i++)
                    {
                        int address = ProcessManager.ReadInt32(firstAddress + (i * 4));
                        clubKits.Add(new KitAndColours(address));
                    }
                    return clubKits;
                }
                return null;
            }
        }
        public int YearFounded
        {
            get
            {
                // Held as a 16-bit value in the record, so the setter cannot store years beyond
                // that range.
                return ProcessManager.ReadInt16(MemoryAddress + ClubOffsets.YearFounded);
            }
            set
            {
                ProcessManager.WriteInt16(value, MemoryAddress + ClubOffsets.YearFounded);
            }
        }

        public override int ID
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + ClubOffsets.ID);
            }
        }

        public int OtherID
        {
            get
            {
                // Read from the 4 bytes directly after ID.
                return ProcessManager.ReadInt32(MemoryAddress + ClubOffsets.ID + 4);
            }
        }

        private int FinanceAddress
        {
            get
            {
                // Pointer to the club's finance block; both Finances and debug_financesFlag
                // dereference it.
                return ProcessManager.ReadInt32(MemoryAddress + ClubOffsets.FinanceAddress);
            }
            set
            {
                ProcessManager.WriteInt32(value, MemoryAddress + ClubOffsets.FinanceAddress);
            }
        }

        private int CountryAddress
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + ClubOffsets.Country);
            }
            set
            {
                ProcessManager.WriteInt32(value, MemoryAddress + ClubOffsets.Country);
            }
        }

        public Nation Nation
        {
            get
            {
                // A new Nation is built from the country pointer on every read. Assigning a Nation
                // only stores its MemoryAddress into that pointer, repointing the club without
                // writing any nation data.
                return new Nation(CountryAddress);
            }
            set
            {
                CountryAddress = value.MemoryAddress;
            }
        }

        public Finances Finances
        {
            get
            {
                Finances finances = new Finances(FinanceAddress);
                // Returns null when the finance block fails its IsValid check, so callers must
                // handle a club without readable finances.
                if (finances.IsValid)
                    return finances;
                return null;
            }
        }

        public int debug_financesFlag()
        {
            // Returns the first 32-bit word of the finance block as raw data.
            return ProcessManager.ReadInt32(FinanceAddress);
        }

        /// <summary>
        /// The three attendance figures are independent 32-bit fields. Nothing here keeps minimum,
        /// average and maximum in order relative to each other.
        /// </summary>
        [InternationalizedName("MaxAttend")]
        public int MaximumAttendance
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + ClubOffsets.MaximumAttendance);
            }
            set
            {
                ProcessManager.WriteInt32(value, MemoryAddress + ClubOffsets.MaximumAttendance);
            }
        }
        [InternationalizedName("AvgAttend")]
        public int AverageAttendance
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + ClubOffsets.AverageAttendance);
            }
            set
            {
                ProcessManager.WriteInt32(value, MemoryAddress + ClubOffsets.AverageAttendance);
            }
        }
        [InternationalizedName("MinAttend")]
        public int MinimumAttendance
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + ClubOffsets.MinimumAttendance);
            }
            set
            {
                ProcessManager.WriteInt32(value, MemoryAddress + ClubOffsets.MinimumAttendance);
            }
        }

        public ClubStatus Status
        {
            get
            {
                // The raw byte is cast to ClubStatus without checking, so a byte outside the
                // enum's defined values comes back as an unnamed ClubStatus value.
                return (ClubStatus)ProcessManager.ReadByte(MemoryAddress + ClubOffsets.Status);
            }
            set
            {
                ProcessManager.WriteByte((byte)value, MemoryAddress + ClubOffsets.Status);
            }
        }

        [InternationalizedName("Facilities")]
        public byte TrainingGround
        {
            get
            {
                // A single byte in the record, so it holds 0 to 255; Morale below is stored the
                // same way.
                return ProcessManager.ReadByte(MemoryAddress + ClubOffsets.TrainingGround);
            }
            set
            {
                ProcessManager.WriteByte((byte)value, MemoryAddress + ClubOffsets.TrainingGround);
            }
        }

        public byte Morale
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + ClubOffsets.Morale);
            }
            set
            {
                ProcessManager.WriteByte((byte)value, MemoryAddress + ClubOffsets.Morale);
            }
        }

        public int FindPlayerTeam(Player p)
        {
            // Searches every team's player list for a player at the same memory address. It
            // returns that team's MemoryAddress, or -1 when the player is in none of this club's
            // teams. The first team in Teams order wins if the player appears in several.
            foreach (Team item in this.Teams)
            {
                foreach (Player player in item.Players)
                {
                    if (p.MemoryAddress == player.MemoryAddress)
                    {
                        return item.MemoryAddress;
                    }
                }
            }
            return -1;
        }

        public byte YouthRecruitment
        {
            get
            {
                // YouthRecruitment, YouthSetup and YouthAcademy are independent single bytes, so
                // each accepts only 0 to 255 and none constrains the others.
                return ProcessManager.ReadByte(MemoryAddress + ClubOffsets.YouthRecruitment);
            }
            set
            {
                ProcessManager.WriteByte((byte)value, MemoryAddress + ClubOffsets.YouthRecruitment);
            }
        }

        [InternationalizedName("YouthFacilities")]
        public byte YouthSetup
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + ClubOffsets.YouthSetup);
            }
            set
            {
                ProcessManager.WriteByte((byte)value, MemoryAddress + ClubOffsets.YouthSetup);
            }
        }

        public byte YouthAcademy
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + ClubOffsets.YouthAcademy);
            }
            set
            {
                ProcessManager.WriteByte((byte)value, MemoryAddress + ClubOffsets.YouthAcademy);
            }
        }

        public byte NumberOfSponsors
        {
            get
            {
                // Cast to byte like the other list counters.
                return (byte)ProcessManager.GetNumberOfObjects(MemoryAddress + ClubOffsets.Sponsors, 4);
            }
        }

        public int SponsorsAddress
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + ClubOffsets.Sponsors);
            }
        }

        public virtual List<Sponsor> Sponsors
        {
            get
            {
                int totalSponsors = NumberOfSponsors;
                // Returns null at 100 or more sponsors. Otherwise sponsor i is reached through the
                // pointer at list start plus 4 * i.
                if (totalSponsors < 100)
                {
                    int firstSponsorLocation = SponsorsAddress;
                    List<Sponsor> sponsors = new List<Sponsor>();
                    for (int i = 0; i < totalSponsors; i++)
                    {
                        sponsors.Add(new Sponsor(ProcessManager.ReadInt32(firstSponsorLocation + 4 * i)));
                    }
                    return sponsors;
                }
                return null;
            }
        }
        private int RelationsAddress
        {
            get
            {
                // Unlike the pointer lists, relations are stored inline. This address is the first
                // relation record itself, and record i starts RelationOffsets.RelationSize * i
                // bytes later.
                return ProcessManager.ReadInt32(MemoryAddress + ClubOffsets.Relations);
            }
        }

        [ShowInGUI(false)]
        public virtual byte RelationsTotal
        {
            get
            {
                // Counted with 12 as the size argument, where the pointer lists pass 4.
                return (byte)ProcessManager.GetNumberOfObjects(MemoryAddress + ClubOffsets.Relations, 12);
            }
            set
            {
                // Any assignment stores the current count plus one, so each set appends exactly
                // one slot. AddNewRelation relies on this after filling the slot.
                ProcessManager.SetNumberOfObjects(MemoryAddress + ClubOffsets.Relations, RelationsTotal + 1, 12);
            }
        }

        public byte MaxRelations
        {
            get
            {
                // Capacity of the inline relations block; AddNewRelation refuses to grow past it.
                return (byte)ProcessManager.GetNumberOfPreAllocatedObjects(MemoryAddress + ClubOffsets.Relations, 12);
            }
        }

        public virtual Relation AddNewRelation()
        {
            // The next free slot index equals the current count. For example, with 4 relations and
            // a capacity of 6, the new record starts at RelationsAddress + RelationSize * 4. It is
            // set to LikesPerson with ObjectAddress 0 before the count is raised, so it is filled
            // in before it becomes visible. When the block is full, the method returns null and
            // changes nothing.
            int next = RelationsTotal;
            if (next < MaxRelations)
            {
                int firstAddress = RelationsAddress;
                int nextAddress = firstAddress + RelationOffsets.RelationSize * next;
                Relation r = new Relation(nextAddress);
                r.Type = RelationType.LikesPerson;
                r.ObjectAddress = 0;
                RelationsTotal += 1;
                return r;
            }
            return null;
        }

        public virtual List<Relation> Relations
        {
            get
            {
                int total = RelationsTotal;
                // Returns null at 100 or more relations. Each Relation wraps an inline record
                // address, not a dereferenced pointer.
                if (total < 100)
                {
                    int firstRelationLocation = RelationsAddress;
                    List<Relation> relations = new List<Relation>();
                    for (int i = 0; i < total; i++)
                    {
                        relations.Add(new Relation(firstRelationLocation + RelationOffsets.RelationSize * i));
                    }

                    return relations;
                }

                return null;
            }

        }
        #endregion

        #region Helper Properties and Functions
        public string AllNames
        {
            get
            {
                // ShortName, a space, then Name. A null ShortName concatenates as empty, leaving a
                // leading space.
                return this.ShortName + " " + this.Name;
            }
        }

        public int AgeAverage
        {
            get
            {
                // Computed only when the club has more than one team, and then only over the first
                // team's players; otherwise it is 0. The mean is rounded with Math.Round's default
                // round-half-to-even rule. Ages 20, 21, 22 and 24 give 87 / 4 = 21.75, which
                // becomes 22, and a mean of 22.5 also becomes 22.
                if (this.NumberOfTeams > 1)
                {
                    double total = 0;
                    double count = this.Teams[0].Players.Count;
                    if (count > 0)
                    {
                        foreach (Player p in this.Teams[0].Players) total += p.Age;
                        return (int)Math.Round(total / count); ;
                    }
                }
                return 0;
            }
        }


        public byte NumberOfPlayersClauses
        {
            get
            {
                // An offset of 0 marks player clauses as unsupported. The count is then 0, so
                // PlayersClauses returns an empty list.
                if (ClubOffsets.PlayersClausesAddress != 0)
                {
                    return (byte)ProcessManager.GetNumberOfObjects(MemoryAddress + ClubOffsets.PlayersClausesAddress, 4);
                }
                return 0;
            }
        }

        public List<PlayerClause> PlayersClauses
        {
            get
            {
                // Returns null at 100 or more clauses; the list is pre-sized to the count.
                byte totalClauses = NumberOfPlayersClauses;
                if (totalClauses < 100)
                {
                    List<PlayerClause> clauses = new List<PlayerClause>(totalClauses);
                    int firstAddress = ProcessManager.ReadInt32(MemoryAddress + ClubOffsets.PlayersClausesAddress);
                    if (PlayerClauseOffsets.flagAppearenceMoney == -1 ||
                        PlayerClauseOffsets.flagPlayerBuyBack == -1 ||
                        PlayerClauseOffsets.flagSellOnClause == -1
                        )
                    {
                        for (int i = 0; i < totalClauses; i++)
                        {
                            int address = ProcessManager.ReadInt32(firstAddress + (i * 4));

                            PlayerClause pc = new PlayerClause(address);
                            ClauseType t = pc.Type;
                        }
                    }
                    // Clauses whose Type reads as ClauseType.Unknown are left out, so the result
                    // can be shorter than NumberOfPlayersClauses.
                    for (int i = 0; i < totalClauses; i++)
                    {
                        int address = ProcessManager.ReadInt32(firstAddress + (i * 4));

                        PlayerClause pc = new PlayerClause(address);
                        if (pc.Type != ClauseType.Unknown)
                            clauses.Add(pc);
                    }
                    return clauses;
                }
                return null;
            }
        }

        public List<TacticFamiliarity> MatchPreparation
        {
            get
            {
                List<TacticFamiliarity> tactics = new List<TacticFamiliarity>();
                // Unlike most list getters, this one returns an empty list rather than null when
                // the count reaches 100.
                int totalTactics = ProcessManager.GetNumberOfObjects(MemoryAddress + ClubOffsets.MatchPreparation, 4);
                if (totalTactics < 100)
                {
                    int firstAddress = ProcessManager.ReadInt32(MemoryAddress + ClubOffsets.MatchPreparation);
                    for (int i = 0; i < totalTactics; i++)
                    {
                        int address = ProcessManager.ReadInt32(firstAddress + (4 * i));
                        byte formationNumber = ProcessManager.ReadByte(address);

                        // Only entries whose first byte is 0 are used, and each adds three
                        // TacticFamiliarity objects for indexes 0, 1 and 2 on the same address.
                        // Entries with any other first byte are skipped, so two entries with first
                        // bytes 0 and 5 yield three items.
                        if (formationNumber == 0)
                        {
                            for (int j = 0; j <= 2; j++)
                                tactics.Add(new TacticFamiliarity(address, j));
                        }
                    }
                }
                return tactics;
            }
        }

        public Int16 Reputation
        {
            get
            {
                // Mirrors the first team's reputation; a club with no teams reports 0.
                Team[] teams = this.Teams;
                if (teams != null && teams.Length > 0)
                {
                    return teams[0].Reputation;
                }
                return 0;
            }
            set
            {
            }
        }

        [ShowInGUI(false)]
        public Staff FirstTeamManager
        {
            get
            {
                // With no teams, Teams[0] throws IndexOutOfRangeException.
                return this.Teams[0].Manager;
            }
            set
            {
            }
        }

        /// <summary>
        /// Walks the raw physio slots, including ones the Physio getter would filter out. A slot is
        /// considered only when the word at its StaffOffsets.PersonMemoryAddress equals the
        /// version's StaffValue. The first slot whose staff has the same ManagerAddress as original
        /// gets newOne's ManagerAddress written into it. The list count is unchanged. The method
        /// returns false when nothing matched or the count was 200 or more.
        /// </summary>
        public bool SwapPhysio(Staff original, Staff newOne)
        {
            int totalNumberOfPhysio = this.NumberOfPhysio;
            int listMemoryAddress = PhysioListAddress;
            if (totalNumberOfPhysio < 200)
            {
                for (int i = 0; i < totalNumberOfPhysio; i++)
                {
                    int address = ProcessManager.ReadInt32(listMemoryAddress + (i * 4));
                    if (ProcessManager.ReadInt32(address + StaffOffsets.PersonMemoryAddress) == Global.version.MemoryAddresses.StaffValue)
                    {
                        Staff s = new Staff(address);
                        if (s.ManagerAddress == original.ManagerAddress)
                        {
                            ProcessManager.WriteInt32(newOne.ManagerAddress, listMemoryAddress + (i * 4));
                            return true;
                        }
                    }
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Same slot-replacement logic as SwapPhysio, applied to the manager and director list:
        /// only the first matching slot is rewritten, and the count stays the same.
        /// </summary>
        public bool SwapManDirectors(Staff original, Staff newOne)
        {
            int totalNumberOfManDirectors = this.NumberOfManDirectors;
            int listMemoryAddress = ManDirectorsListAddress;
            if (totalNumberOfManDirectors < 200)
            {
                for (int i = 0; i < totalNumberOfManDirectors; i++)
                {
                    int address = ProcessManager.ReadInt32(listMemoryAddress + (i * 4));
                    if (ProcessManager.ReadInt32(address + StaffOffsets.PersonMemoryAddress) == Global.version.MemoryAddresses.StaffValue)
                    {
                        Staff s = new Staff(address);
                        if (s.ManagerAddress == original.ManagerAddress)
                        {
                            ProcessManager.WriteInt32(newOne.ManagerAddress, listMemoryAddress + (i * 4));

                            return true;
                        }
                    }
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Replaces the first scout slot that holds original with newOne's ManagerAddress. It
        /// returns false without writing when no slot passes the StaffValue check and matches.
        /// </summary>
        public bool SwapScouts(Staff original, Staff newOne)
        {
            int totalNumberOfScouts = this.NumberOfScouts;
            int listMemoryAddress = ScoutListAddress;
            if (totalNumberOfScouts < 200)
            {
                for (int i = 0; i < totalNumberOfScouts; i++)
                {
                    int address = ProcessManager.ReadInt32(listMemoryAddress + (i * 4));
                    if (ProcessManager.ReadInt32(address + StaffOffsets.PersonMemoryAddress) == Global.version.MemoryAddresses.StaffValue)
                    {
                        Staff s = new Staff(address);
                        if (s.ManagerAddress == original.ManagerAddress)
                        {
                            ProcessManager.WriteInt32(newOne.ManagerAddress, listMemoryAddress + (i * 4));
                            return true;
                        }
                    }
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Coach version of the slot swap. Slots failing the StaffValue check are skipped rather
        /// than treated as a mismatch error.
        /// </summary>
        public bool SwapCoaches(Staff original, Staff newOne)
        {
            int totalNumberOfCoaches = this.NumberOfCoaches;
            int listMemoryAddress = CoachesListAddress;
            if (totalNumberOfCoaches < 200)
            {
                for (int i = 0; i < totalNumberOfCoaches; i++)
                {
                    int address = ProcessManager.ReadInt32(listMemoryAddress + (i * 4));
                    if (ProcessManager.ReadInt32(address + StaffOffsets.PersonMemoryAddress) == Global.version.MemoryAddresses.StaffValue)
                    {
                        Staff s = new Staff(address);
                        if (s.ManagerAddress == original.ManagerAddress)
                        {
                            ProcessManager.WriteInt32(newOne.ManagerAddress, listMemoryAddress + (i * 4));
                            return true;
                        }
                    }
                }
                return false;
            }
            return false;
        }

        public byte NumberOfLoans
        {
            get
            {
                // An offset of -1 marks loans as unsupported and gives 0. The count comes from
                // GetNumberOfObjects, the entries in use, rather than from the capacity given by
                // GetNumberOfPreAllocatedObjects.
                if (ClubOffsets.Debts == -1)
                    return 0;
                return (byte)ProcessManager.GetNumberOfObjects(MemoryAddress + ClubOffsets.Debts, 4);
            }
        }

        public List<ClubDebt> Loans
        {
            get
            {
                List<ClubDebt> loans = new List<ClubDebt>();

                int total = NumberOfLoans;
                // Returns an empty list, not null, when the count is 200 or more. Otherwise loan i
                // is reached through the pointer at list start plus 4 * i.
                if (total < 200)
                {
                    int firstAddress = ProcessManager.ReadInt32(MemoryAddress + ClubOffsets.Debts); ;
                    for (int i = 0; i < total; i++)
                    {
                        ClubDebt c = new ClubDebt(ProcessManager.ReadInt32(firstAddress + 4 * i));
                        loans.Add(c);
                    }
                }
                return loans;
            }
        }

        public TacticalAttributes TacticalAttributes
        {
            get
            {
                // The address passed is inside the club record itself, not a dereferenced pointer.
                return new TacticalAttributes(MemoryAddress + ClubOffsets.TacticalAttributes);
            }
        }

        [InternationalizedName("SupporterProfile")]
        public SupportersProfile SupportersProfile
        {
            get
            {
                // Like TacticalAttributes, this is built over bytes embedded in the club record.
                return new SupportersProfile(MemoryAddress + ClubOffsets.SupportersProfile);
            }
        }

        public int NumberOfLinkedClubs
        {
            get
            {
                // Reads the NumberOfClubs offset as a list header, like the other pointer lists.
                return ProcessManager.GetNumberOfObjects(MemoryAddress + ClubOffsets.NumberOfClubs, 4);
            }
        }

        public List<Club> LinkedClubs
        {
            get
            {
                List<Club> clubs = new List<Club>();

                int n = this.NumberOfLinkedClubs;
                // Counts of 10 or more give an empty list. Each linked club is a new Club over the
                // pointed-to record, so every property above applies to it as well.
                if (n < 10)
                {
                    int clubsA = ProcessManager.ReadInt32(MemoryAddress + ClubOffsets.NumberOfClubs);
                    for (int i = 0; i < n; i++)
                    {
                        clubs.Add(new Club(
                            ProcessManager.ReadInt32(
                            clubsA + 4 * i)
                            ));
                    }
                }
                return clubs;
            }
        }

        #endregion
    }
}
