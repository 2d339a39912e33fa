using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// Metacode storage class for club objects
    /// </summary>
    public class Club : BaseObject
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="memoryAddress"></param>
        public Club(int memoryAddress)
            : base(memoryAddress)
        {
        }

        /// <summary>
        /// Display text prefers the full name and falls back to the short name.
        /// </summary>
        public override string ToString()
        {
            if (Name != "")
                return Name;

            if (ShortName != "")
                return ShortName;

            return "";
        }

        public string Name
        {
            get
            {
                return ProcessManager.ReadString(MemoryAddress + ClubOffsets.Name) ?? "";
            }
            // The write keeps the length of the name already in memory. A shorter value is padded
            // with spaces so no characters of the old name remain. For example, an old name of 11
            // characters and a new value "Town" (4) becomes "Town" followed by 7 spaces.
            set
            {
                // Get the lenght of the string
                int stringLength = Name.Length;

                // Only a name that already has characters is overwritten. When the current name is
                // empty nothing is written, since there is no existing length to fit the new text
                // into.
                if (stringLength > 0)
                {
                    // Normalise the string length
                    value = value.PadRight(Name.Length);

                    // Overwirte the old string
                    ProcessManager.WriteString(MemoryAddress + ClubOffsets.Name, null, value, stringLength);
                }
            }
        }

        /// <summary>
        /// Sorts by this club's full name, compared with the other club's full name or, when that
        /// is empty, its short name. Clubs without a full name still take a place in the order.
        /// </summary>
        public override int CompareTo(object obj)
        {
            //return the result based on size compare
            Club parx = (Club)obj;
            if (!string.IsNullOrEmpty(parx.Name))
            {
                return Name.CompareTo(parx.Name);
            }
            return Name.CompareTo(parx.ShortName);
        }

        /// <summary>
        /// Club's short name
        /// </summary>
        public string ShortName
        {
            get { return ProcessManager.ReadString(MemoryAddress + ClubOffsets.ShortName); }
        }

        /// <summary>
        /// In FM, clubs can have youth academies as sub clubs. These holds the maximum number
        /// </summary>
        public byte MaxAffiliatedClubNumber
        {
            // Capacity of the affiliation list, whereas NumberOfAffiliatedClubs is the number of
            // slots in use.
            get { return ProcessManager.ReadByte(MemoryAddress + ClubOffsets.MaxAffiliatedClubNumber); }
        }

        /// <summary>
        /// In FM, clubs can have youth academies as sub clubs. These holds the number of created ones
        /// </summary>
        public byte NumberOfAffiliatedClubs
        {
            get { return ProcessManager.ReadByte(MemoryAddress + ClubOffsets.NumberOfAffiliatedClubs); }
            // Only the count changes; the pointer list is left as it is. A raised count makes
            // Affiliations read further slots of the same list.
            set { ProcessManager.WriteByte(value, MemoryAddress + ClubOffsets.NumberOfAffiliatedClubs); }
        }

        /// <summary>
        /// Memory address of the youth academies list
        /// </summary>
        private int AffiliationsListAddress
        {
            get { return ProcessManager.ReadInt32(MemoryAddress + ClubOffsets.AffiliationsListAddress); }
        }

        /// <summary>
        /// List of the club's youth academies
        /// </summary>
        public Affiliation[] Affiliations
        {
            // The list holds one 4-byte pointer per affiliation, so entry i is read at the list
            // address + i * 4; the third entry (i = 2) is at +8. The count and the list address
            // are read from memory again on every pass of the loop.
            get
            {
                // Create the array
                Affiliation[] affiliations = new Affiliation[NumberOfAffiliatedClubs];

                // Loop through each one of the affiliations
                for (int i = 0; i < NumberOfAffiliatedClubs; ++i)
                {
                    // Find its memory address
                    int affiliationMemAdd = ProcessManager.ReadInt32(AffiliationsListAddress + i * 4);

                    // Save it in the array
                    affiliations[i] = new Affiliation(affiliationMemAdd);
                }

                return affiliations;
            }
        }

        /// <summary>
        /// Number of teams a club has (youth clubs are also teams)
        /// </summary>
        public byte NumberOfTeams
        {
            get { return ProcessManager.ReadByte(MemoryAddress + ClubOffsets.NumberOfTeams); }
        }

        /// <summary>
        /// Teams list address
        /// </summary>
        public int TeamsListAddress
        {
            get { return ProcessManager.ReadInt32(MemoryAddress + ClubOffsets.TeamsListAddress); }
        }

        /// <summary>
        /// Teams one can manage, plus youth teams
        /// </summary>
        public Team[] Teams
        {
            // Same pointer-list layout as Affiliations, with entry i at TeamsListAddress + i * 4.
            get
            {
                Team[] teams = new Team[NumberOfTeams];

                // Loop through each one of the teams
                for (int i = 0; i < NumberOfTeams; ++i)
                {
                    // Find its memory address
                    int teamAddress = ProcessManager.ReadInt32(TeamsListAddress + i * 4);

                    // Save it in the array
                    teams[i] = new Team(teamAddress);
                }

                return teams;
            }
        }

        /// <summary>
        /// Number of managing directors in the club
        /// </summary>
        public int NumberOfManDirectors
        {
            get { return ProcessManager.ReadByte(MemoryAddress + ClubOffsets.DirectorNumber); }
            // The count is a single byte, so only the low 8 bits of the int are written; 260, for
            // example, is stored as 4.
            set { ProcessManager.WriteByte((byte)value, MemoryAddress + ClubOffsets.DirectorNumber); }
        }

        /// <summary>
        /// Managing director List address
        /// </summary>
        public int ManDirectorsListAddress
        {
            get { return ProcessManager.ReadInt32(MemoryAddress + ClubOffsets.DirectorAddress); }
        }

        /// <summary>
        /// List of managing directors in the club
        /// </summary>
        public List<Staff> ManDirectors
        {
            get
            {
                int totalMans = NumberOfManDirectors;
                int listAddress = ManDirectorsListAddress;

                // A count of 200 or more is treated as an unreadable record and gives null rather
                // than an empty list, so callers must check for null. Entries whose first name,
                // last name and nickname are all empty are skipped, so the list can be shorter
                // than NumberOfManDirectors.
                if (totalMans < 200)
                {
                    List<Staff> mans = new List<Staff>();

                    for (int i = 0; i < totalMans; ++i)
                    {
                        int manAddress = ProcessManager.ReadInt32(listAddress + i * 4);
                        Staff man = new Staff(manAddress);
                        if (man.FirstName != "" ||
                            man.LastName != "" ||
                            man.Nickname != "")
                            mans.Add(man);
                    }

                    return mans;
                }
                return null;
            }
        }

        /// <summary>
        /// Number of scouts in the club
        /// </summary>
        public int NumberOfScouts
        {
            get { return ProcessManager.ReadByte(MemoryAddress + ClubOffsets.ScoutNumber); }
            set { ProcessManager.WriteByte((byte)value, MemoryAddress + ClubOffsets.ScoutNumber); }
        }

        /// <summary>
        /// Scouts List address
        /// </summary>
        public int ScoutListAddress
        {
            get { return ProcessManager.ReadInt32(MemoryAddress + ClubOffsets.ScoutAddress); }
        }

        /// <summary>
        /// List of scouts in the club
        /// </summary>
        public List<Staff> Scouts
        {
            get
            {
                int totalScouts = NumberOfScouts;
                int listAddress = ScoutListAddress;

                // Same rules as ManDirectors: null at 200 or more, and nameless entries are
                // skipped.
                if (totalScouts < 200)
                {
                    List<Staff> scouts = new List<Staff>();

                    for (int i = 0; i < totalScouts; ++i)
                    {
                        int scoutAdd = ProcessManager.ReadInt32(listAddress + i * 4);
                        Staff scout = new Staff(scoutAdd);
                        if (scout.FirstName != "" ||
                            scout.LastName != "" ||
                            scout.Nickname != "")
                            scouts.Add(scout);
                    }

                    return scouts;
                }
                return null;
            }
        }

        /// <summary>
        /// Number of coaches in the club
        /// </summary>
        public int NumberOfCoaches
        {
            get { return ProcessManager.ReadByte(MemoryAddress + ClubOffsets.NumberOfStaff); }
            set { ProcessManager.WriteByte((byte)value, MemoryAddress + ClubOffsets.NumberOfStaff); }

        }

        /// <summary>
        /// Coaches list address
        /// </summary>
        public int CoachesListAddress
        {
            get { return ProcessManager.ReadInt32(MemoryAddress + ClubOffsets.CoachesAddress); }
        }

        /// <summary>
        /// List of coaches in the club
        /// </summary>
        public List<Staff> Coaches
        {
            get
            {
                int totalCoaches = NumberOfCoaches;
                int listAddress = CoachesListAddress;

                // Same rules as ManDirectors: null at 200 or more, and nameless entries are
                // skipped.
                if (totalCoaches < 200)
                {
                    List<Staff> coaches = new List<Staff>();

                    for (int i = 0; i < totalCoaches; ++i)
                    {
                        int coachAdd = ProcessManager.ReadInt32(listAddress + i * 4);
                        Staff coach = new Staff(coachAdd);
                        if (coach.FirstName != "" ||
                            coach.LastName != "" ||
                            coach.Nickname != "")
                            coaches.Add(coach);
                    }

                    return coaches;
                }

                return null;
            }
        }

        /// <summary>
        /// Number of head physios in the club
        /// </summary>
        public int NumberOfPhysio
        {
            get { return ProcessManager.ReadByte(MemoryAddress + ClubOffsets.NumberOfPhysio); }
            set { ProcessManager.WriteByte((byte)value, MemoryAddress + ClubOffsets.NumberOfPhysio); }
        }

        /// <summary>
        /// Physio list address
        /// </summary>
        public int PhysioListAddress
        {
            get { return ProcessManager.ReadInt32(MemoryAddress + ClubOffsets.PhysioAddress); }
        }

        /// <summary>
        /// List of head physios in the club
        /// </summary>
        public List<Staff> Physio
        {
            get
            {
                int totalPhysio = NumberOfPhysio;
                int listAddress = PhysioListAddress;

                // Same rules as ManDirectors: null at 200 or more, and nameless entries are
                // skipped.
                if (totalPhysio < 200)
                {
                    List<Staff> physio = new List<Staff>();

                    for (int i = 0; i < totalPhysio; ++i)
                    {
                        int physioAdd = ProcessManager.ReadInt32(listAddress + i * 4);
                        Staff physiot = new Staff(physioAdd);
                        if (physiot.FirstName != "" ||
                            physiot.LastName != "" ||
                            physiot.Nickname != "")
                            physio.Add(physiot);
                    }

                    return physio;
                }

                return null;
            }
        }


        /// <summary>
        /// Chairman current address
        /// </summary>
        public Staff Chairman
        {
            get
            {
                // The club field holds the staff member's ManagerAddress, not its MemoryAddress,
                // so the lookup matches on ManagerAddress. It gives null when no loaded
                // non-playing staff member has that address.
                int ManagerAdd = ProcessManager.ReadInt32(MemoryAddress + ClubOffsets.Chairman);

                return ObjectManager.NonPlayingStaff.Find(s => s.ManagerAddress == ManagerAdd);

            }

            // Stores value.ManagerAddress, the same kind of address the getter matches on.
            set
            {
                ProcessManager.WriteInt32(value.ManagerAddress, MemoryAddress + ClubOffsets.Chairman);
            }
        }

        /// <summary>
        /// The current status of the chairman
        /// </summary>
        /// FM2012:
        /// -2  = Unknown/default to game's knowledge
        /// -1  = Unspecified
        /// 0   =Unknown? Clubs I have managed have had this value
        /// Lots more cases, such as +ve and said something about sale of club or something
        public short ChairmanStatus
        {
            get 
            {
                // A negative offset means this field's position is not known. Reads then give -2
                // and writes do nothing.
                if (ClubOffsets.ChairmanStatus > -1)
                    return ProcessManager.ReadInt16(MemoryAddress + ClubOffsets.ChairmanStatus);

                // ChairmanStatus Offset is not set
                return -2;
            }
            set
            {
                if (ClubOffsets.ChairmanStatus > -1)
                    ProcessManager.WriteInt16(value, MemoryAddress + ClubOffsets.ChairmanStatus);
            }
        }


        /// <summary>
        /// Number of kits and colours sets
        /// </summary>
        public byte NumberOfKitsAndColours
        {
            // The kits block starts with the 4-byte list pointer, and the count byte follows it at
            // +4.
            get { return ProcessManager.ReadByte(MemoryAddress + ClubOffsets.KitsAndColours + 4); }
        }

        /// <summary>
        /// Kits and colours sets
        /// </summary>
        public List<KitAndColours> KitsAndColours
        {
            get
            {
                byte kitsTotal = NumberOfKitsAndColours;

                // A count of 100 or more is taken as a bad read and gives null.
                if (kitsTotal < 100)
                {
                    //Create list of the kits
                    List<KitAndColours> kitsnCols = new List<KitAndColours>(kitsTotal);

                    // Get kits list address
                    int kitsListAdd = ProcessManager.ReadInt32(MemoryAddress + ClubOffsets.KitsAndColours);

                    // Loop through each kit
                    for (int i = 0; i < kitsTotal; ++i)
                    {
                        // Find its address
                        int currentaddress = ProcessManager.ReadInt32(kitsListAdd + i * 4);

                        // Append it to the list
                        kitsnCols.Add(new KitAndColours(currentaddress));
                    }

                    return kitsnCols;
                }

                return null;
            }
        }

        /// <summary>
        /// The year FM thinks the club was originated
        /// </summary>
        public int YearFounded
        {
            // Stored in 16 bits, so the value is read as Int16 and widened to int.
            get { return ProcessManager.ReadInt16(MemoryAddress + ClubOffsets.YearFounded); }
            set { ProcessManager.WriteInt16(value, MemoryAddress + ClubOffsets.YearFounded); }
        }


        /// <summary>
        /// FM's unique ID for the Club
        /// </summary>
        public int ID
        {
            get { return ProcessManager.ReadInt32(MemoryAddress + ClubOffsets.ID); }
        }

        /// <summary>
        /// Secondary holder for ID (possibly for online match services?)
        /// </summary>
        public int OtherID
        {
            // The four bytes directly after ID.
            get { return ProcessManager.ReadInt32(MemoryAddress + ClubOffsets.ID + 4); }
        }

        public int AverageAttendance
        {
            get
            {
                return ProcessManager.ReadInt32(
                    MemoryAddress + ClubOffsets.AverageAttendance);
            }
            set
            {
                ProcessManager.WriteInt32(
                    value,
                    MemoryAddress + ClubOffsets.AverageAttendance);
            }
        }

        /// <summary>
        /// Club financial address
        /// </summary>
        private int FinanceAddress
        {
            get { return ProcessManager.ReadInt32(MemoryAddress + ClubOffsets.FinanceAddress); }
            set { ProcessManager.WriteInt32(value, MemoryAddress + ClubOffsets.FinanceAddress); }
        }

        /// <summary>
        /// Country address for the club
        /// </summary>
        private int CountryAddress
        {
            get { return ProcessManager.ReadInt32(MemoryAddress + ClubOffsets.Country); }
            set { ProcessManager.WriteInt32(value, MemoryAddress + ClubOffsets.Country); }
        }

        /// <summary>
        /// Club's nation
        /// </summary>
        public Nation Nation
        {
            // Each read makes a new wrapper. The setter stores the nation's MemoryAddress in the
            // club's country pointer.
            get { return new Nation(CountryAddress); }
            set { CountryAddress = value.MemoryAddress; }
        }

        /// <summary>
        /// Get the club's finances (if any)
        /// </summary>
        public Finances Finances
        {
            get
            {
                Finances finance = new Finances(FinanceAddress);

                // A finance block that fails its IsValid check gives null, so callers must handle
                // clubs without finances.
                if (finance.IsValid)
                    return finance;
                else
                    return null;
            }
        }

        /// <summary>
        /// This function exists purely to debug finanaces
        /// </summary>
        /// <returns></returns>
        public int debug_financesFlag()
        {
            // Raw first 4 bytes of the finance block, for inspection only.
            return ProcessManager.ReadInt32(this.FinanceAddress);
        }


        /// <summary>
        /// The club's maximum stadium attendance
        /// </summary>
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


        /// <summary>
        /// The club's minimum stadium attendance
        /// </summary>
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

        /// <summary>
        /// Club's status (professional, semi-professional or amateur)
        /// </summary>
        public ClubStatus Status
        {
            get
            {
                // Any byte is cast to ClubStatus, including values that have no named member.
                return (ClubStatus)
					ProcessManager.ReadByte(
					MemoryAddress + ClubOffsets.Status);
            }
            set
            {
                ProcessManager.WriteByte(
					(byte)value,
					MemoryAddress + ClubOffsets.Status);
            }
        }

        /// <summary>
        /// The club's training ground
        /// </summary>
        public byte TrainingGround
        {
            get
            {
                return ProcessManager.ReadByte(
                    MemoryAddress + ClubOffsets.TrainingGround);
            }
            set
            {
                ProcessManager.WriteByte(value,
                    MemoryAddress + ClubOffsets.TrainingGround);
            }
        }

        public byte Morale
        {
            get
            {
                return ProcessManager.ReadByte(
                    MemoryAddress + ClubOffsets.Morale);
            }
            set
            {
                ProcessManager.WriteByte(value,
                    MemoryAddress + ClubOffsets.Morale);
            }
        }

        /// <summary>
        /// Searches the teams in order and returns the MemoryAddress of the first team whose roster
        /// holds a player at the same address. It returns -1 when no team does.
        /// </summary>
        public int FindPlayerTeam(Player p)
        {
            foreach (var t in Teams)
            {
                // Found player in team roster
                if (t.Players.Any(player => p.MemoryAddress == player.MemoryAddress))
                {
                    return t.MemoryAddress;
                }
            }

            // Couldn't find player
            return -1;
        }

        public byte YouthRecruitment
        {
            get
            {
                return ProcessManager.ReadByte(
                MemoryAddress + ClubOffsets.YouthRecruitment);
            }
            set
            {
                ProcessManager.WriteByte(value,
                    MemoryAddress + ClubOffsets.YouthRecruitment);
            }
        }


        public byte YouthSetup
        {
            get
            {
                return ProcessManager.ReadByte(
                MemoryAddress + ClubOffsets.YouthSetup);
            }
            set
            {
                ProcessManager.WriteByte(value,
                    MemoryAddress + ClubOffsets.YouthSetup);
            }
        }

        public byte YouthAcademy
        {
            get
            {
                return ProcessManager.ReadByte(
                MemoryAddress + ClubOffsets.YouthAcademy);
            }
            set
            {
                ProcessManager.WriteByte(value,
                    MemoryAddress + ClubOffsets.YouthAcademy);
            }
        }

        /// <summary>
        /// Number of stored sponsors for the club
        /// </summary>
        public byte NumberOfSponsors
        {
            get
            {
                // The count byte sits at +4, right after the 4-byte list pointer.
                return ProcessManager.ReadByte(
                    MemoryAddress + ClubOffsets.Sponsors + 4);
            }
        }

        /// <summary>
        /// Address of the Sponsors list
        /// </summary>
        public int SponsorsAddress
        {
            get
            {
                return ProcessManager.ReadInt32(
                    MemoryAddress + ClubOffsets.Sponsors);
            }
        }

        /// <summary>
        /// List with the Club's sponsors, if any
        /// </summary>
        public virtual List<Sponsor> Sponsors
        {
            get
            {
                int totalSponsors = NumberOfSponsors;

                // A count of 100 or more is taken as a bad read and gives null. Otherwise entry i
                // is a pointer at the list address + i * 4.
                if (totalSponsors < 100)
                {
                    int listAdd = SponsorsAddress;

                    List<Sponsor> sponsors = new List<Sponsor>();

                    // Loop through each sponsor in the club record
                    for (int i = 0; i < totalSponsors; ++i)
                    {
                        sponsors.Add(new Sponsor(
                            ProcessManager.ReadInt32(listAdd + (i) * 4)));
                    }
                    return sponsors;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Get the address of the Club's relations
        /// </summary>
        private int RelationsAddress
        {
            get
            {
                return ProcessManager.ReadInt32(
                    MemoryAddress + ClubOffsets.Relations);
            }
        }

        /// <summary>
        /// Get the total number of relations and change it
        /// </summary>
        public byte RelationsTotal
        {
            get
            {
                // Relations block layout: list address at +0, count byte at +4, capacity byte at
                // +5.
                return ProcessManager.ReadByte(
                    MemoryAddress + ClubOffsets.Relations + 4);
            }
            set
            {
                ProcessManager.WriteByte(value,
                    MemoryAddress + ClubOffsets.Relations + 4);
            }
        }

        /// <summary>
        /// Get the max number of relations
        /// </summary>
        public byte MaxRelations
        {
            get
            {
                return ProcessManager.ReadByte(
                    MemoryAddress + ClubOffsets.Relations + 5);
            }
        }

        /// <summary>
        /// Add a new relation to the club
        /// </summary>
        public virtual Relation AddNewRelation()
        {
            // Get the relations counter
            int totalRelations = RelationsTotal;

            // If there's still free space to add new relations
            if (totalRelations < MaxRelations)
            {
                // Unlike the other lists, relations are stored inline, RelationSize bytes each,
                // not as pointers. The new slot follows the last used one: with a RelationSize of
                // 16 and 3 relations in use, it sits at the list address + 48. No memory is
                // allocated, so only the existing capacity (MaxRelations) can be filled. Null
                // comes back when it is full.
                int relationsListAdd = RelationsAddress;

                // Get memory address were the relation will be store
                int newRelationAdd = relationsListAdd +
                    RelationOffsets.RelationSize * totalRelations;

                // Create the relation that will be appended
                Relation relation = new Relation(newRelationAdd);

                // Set the default values for the relation
                relation.Type = RelationType.LikesPerson;
                // Defaults are written before the count is raised. By the time the count covers
                // the new slot, the slot already holds these values rather than whatever was left
                // there.
                relation.ObjectAddress = 0;

                // Update the relations counter
                RelationsTotal += 1; ;

                return relation;
            }
            else
                return null;
        }

        /// <summary>
        /// Get the list of relations of the club
        /// </summary>
        public virtual List<Relation> Relations
        {
            get
            {
                // Get the list relations total
                int totalRelations = RelationsTotal;

                // A count of 100 or more gives null. Each relation is RelationSize bytes inline,
                // as in AddNewRelation.
                if (totalRelations < 100)
                {
                    // Create a new list to store the relations
                    List<Relation> relations = new List<Relation>();

                    // Get the relation list address
                    int relationsList = RelationsAddress;

                    // Loop through each relation
                    for (int i = 0; i < totalRelations; ++i)
                    {
                        // Calculate the relation's address
                        int relAdd = relationsList +
                            RelationOffsets.RelationSize * i;

                        // Add the new relation to the list
                        relations.Add(new Relation(relAdd));
                    }
                    return relations;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Return a string made out of ShortName and Name
        /// </summary>
        public string AllNames
        {
            // An empty short name makes the result start with a space.
            get { return ShortName + " " + Name; }
        }

        /// <summary>
        /// Returns the average age of the current squad.
        /// </summary>
        public int AgeAverage
        {
            get
            {
                // Uses only the first team's players, and only when the club has more than one
                // team. Otherwise, or when that squad is empty, the result is 0.
                if (this.NumberOfTeams > 1) // 1 and 2
                {
                    double age = 0;
                    double totnum = Teams[0].Players.Count;
                    if (totnum > 0)
                    {
                        foreach (var p in Teams[0].Players)
                        {
                            age += p.Age;
                        }
                        // Math.Round sends halves to the even number, so an average of 24.5 gives
                        // 24 and 25.5 gives 26.
                        double age2 = Math.Round(age / totnum);
                        return (Int32)age2;
                    }

                }
                return 0;
            }
        }

        public byte NumberOfPlayersClauses
        {
            get
            {
                // An offset of 0 means this field's position is not known. The count is then 0, so
                // PlayersClauses gives an empty list.
                if (ClubOffsets.PlayersClausesAddress != 0)
                    return ProcessManager.ReadByte(
                        MemoryAddress + ClubOffsets.PlayersClausesAddress + 4);
                return 0;

            }
        }

        /// <summary>
        /// NOTE: This is not yet confirmed, but I'm 99% sure this is 
        /// the Player Clauses i.e. goals, assists etc
        /// </summary>
        public List<PlayerClause> PlayersClauses
        {
            // Clauses whose type reads as Unknown are dropped, so the list can be shorter than
            // NumberOfPlayersClauses. A count of 100 or more gives null.
            get
            {
                byte conditionsTotal = NumberOfPlayersClauses;

                if (conditionsTotal < 100)
                {
                    //Create list of the clauses
                    List<PlayerClause> conditions = new List<PlayerClause>((Int32)conditionsTotal);

                    // Get clauses list address
                    int conditionsListAdd =
                        ProcessManager.ReadInt32(MemoryAddress +
                        ClubOffsets.PlayersClausesAddress);

                    // Loop through each condition
                    for (int i = 0; i < conditionsTotal; ++i)
                    {
                        // Find its address
                        int currentaddress = ProcessManager.ReadInt32(conditionsListAdd + i * 4);

                        // Create the clause
                        PlayerClause pc = new PlayerClause(currentaddress);

                        // Append it to the list
                        if (pc.Type != ClauseType.Unknown)
                            conditions.Add(pc);
                    }

                    return conditions;
                }
                return null;
            }
        }

        public List<TacticFamiliarity> MatchPreparation
        {
            get
            {
                List<TacticFamiliarity> tactics = new List<TacticFamiliarity>();
                // Three one-byte entries lie side by side at the offset, +1 and +2, and are
                // returned in that order.
                TacticFamiliarity h = new TacticFamiliarity(this.MemoryAddress + ClubOffsets.MatchPreparation);
                TacticFamiliarity a = new TacticFamiliarity(this.MemoryAddress + ClubOffsets.MatchPreparation + 1);
                TacticFamiliarity d = new TacticFamiliarity(this.MemoryAddress + ClubOffsets.MatchPreparation + 2);
                tactics.Add(h);
                tactics.Add(a);
                tactics.Add(d);
                return tactics;
            }
        }

        public Int16 Reputation
        {
            // Taken from the first team; assignments are ignored.
            get { return Teams[0].Reputation; }
            set{}
        }

        /// <summary>
        /// Failt workaround in order to support old code
        /// </summary>
        public Staff FirstTeamManager
        {
            // Taken from the first team; assignments are ignored.
            get { return Teams[0].Manager; }
            set { }
        }

        /// <summary>
        /// Finds the slot holding original, matched on ManagerAddress, and writes
        /// newOne.ManagerAddress into that slot. Only the first match is replaced and the count is
        /// left unchanged. False comes back when there is no match, or when the count is 200 or
        /// more.
        /// </summary>
        public bool SwapPhysio(Staff original, Staff newOne)
        {
            // Get the total number of staff
            int totalStaff = NumberOfPhysio;
            int listAddress = PhysioListAddress;
            if (totalStaff < 200)
            {
                // A slot is read as Staff only when the word at PersonMemoryAddress in the object
                // it points to equals the version's StaffValue. Other structures in the list are
                // passed over and never matched.
                for (int i = 0; i < totalStaff; ++i)
                {
                    // Get the current staff address
                    int getStaffAdd = ProcessManager.ReadInt32(listAddress + i * 4);

                    // Get its structure type
                    int getStructureAdd = ProcessManager.ReadInt32(getStaffAdd + StaffOffsets.PersonMemoryAddress);

                    // Is it a staff member?
                    if (getStructureAdd == Global.version.MemoryAddresses.StaffValue)
                    {
                        var currentStaff = new Staff(getStaffAdd);

                        if (currentStaff.ManagerAddress == original.ManagerAddress)
                        {
                            ProcessManager.WriteInt32(newOne.ManagerAddress, listAddress + i * 4);
                            return true;
                        }
                    }
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Same search and replace as SwapPhysio, applied to the managing director list.
        /// </summary>
        public bool SwapManDirectors(Staff original, Staff newOne)
        {
            // Get the total number of staff
            int totalStaff = NumberOfManDirectors;
            int listAddress = ManDirectorsListAddress;
            if (totalStaff < 200)
            {
                for (int i = 0; i < totalStaff; ++i)
                {
                    // Get the current staff address
                    int getStaffAdd = ProcessManager.ReadInt32(listAddress + i * 4);

                    // Get its structure type
                    int getStructureAdd = ProcessManager.ReadInt32(getStaffAdd + StaffOffsets.PersonMemoryAddress);

                    // Is it a staff member?
                    if (getStructureAdd == Global.version.MemoryAddresses.StaffValue)
                    {
                        var currentStaff = new Staff(getStaffAdd);

                        if (currentStaff.ManagerAddress == original.ManagerAddress)
                        {
                            ProcessManager.WriteInt32(newOne.ManagerAddress, listAddress + i * 4);
                            return true;
                        }
                    }
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Same search and replace as SwapPhysio, applied to the scout list.
        /// </summary>
        public bool SwapScouts(Staff original, Staff newOne)
        {
            // Get the total number of staff
            int totalStaff = NumberOfScouts;
            int listAddress = ScoutListAddress;
            if (totalStaff < 200)
            {
                for (int i = 0; i < totalStaff; ++i)
                {
                    // Get the current staff address
                    int getStaffAdd = ProcessManager.ReadInt32(listAddress + i * 4);

                    // Get its structure type
                    int getStructureAdd = ProcessManager.ReadInt32(getStaffAdd + StaffOffsets.PersonMemoryAddress);

                    // Is it a staff member?
                    if (getStructureAdd == Global.version.MemoryAddresses.StaffValue)
                    {
                        var currentStaff = new Staff(getStaffAdd);

                        if (currentStaff.ManagerAddress == original.ManagerAddress)
                        {
                            ProcessManager.WriteInt32(newOne.ManagerAddress, listAddress + i * 4);
                            return true;
                        }
                    }
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Same search and replace as SwapPhysio, applied to the coach list.
        /// </summary>
        public bool SwapCoaches(Staff original, Staff newOne)
        {
            // Get the total number of staff
            int totalStaff = NumberOfCoaches;
            int listAddress = CoachesListAddress;
            if (totalStaff < 200)
            {
                for (int i = 0; i < totalStaff; ++i)
                {
                    // Get the current staff address
                    int getStaffAdd = ProcessManager.ReadInt32(listAddress + i * 4);

                    // Get its structure type
                    int getStructureAdd = ProcessManager.ReadInt32(getStaffAdd + StaffOffsets.PersonMemoryAddress);

                    // Is it a staff member?
                    if (getStructureAdd == Global.version.MemoryAddresses.StaffValue)
                    {
                        var currentStaff = new Staff(getStaffAdd);

                        if (currentStaff.ManagerAddress == original.ManagerAddress)
                        {
                            ProcessManager.WriteInt32(newOne.ManagerAddress, listAddress + i * 4);
                            return true;
                        }
                    }
                }
                return false;
            }
            return false;
        }
    }
}
