/*
 * Wraps a nation record held in another process's memory at a fixed base address. Each property
 * reads or writes through DataManagment.ProcessManager at that base plus an offset from Offsets,
 * so values are fetched live on every access and nothing is kept in the object. Plain fields map
 * to single bytes or 16- or 32-bit integers. Linked objects such as the capital, continent, teams
 * and staff are found by reading a stored pointer and wrapping it in another game object. Most
 * lists share one layout: a pointer to an array of 4-byte entries, with a count byte 4 bytes after
 * that pointer and a cap above which null is returned.
 */
using System;
using System.Collections.Generic;

namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// Nations order alphabetically by their in-memory name through both CompareTo overloads, and
    /// ToString returns the same name, so sorted lists and displayed labels agree.
    /// </summary>
    public class Nation : BaseObject, IComparable<Nation>
    {

        public Nation(Int32 memoryAddress)
            : base(memoryAddress)
        {

        }

        /// <summary>
        /// Delegates to string.CompareTo on the two names; passing null throws
        /// NullReferenceException when obj2.Name is read.
        /// </summary>
        public int CompareTo(Nation obj2)
        {

            return this.Name.CompareTo(obj2.Name);
        }

        public Int32 ID
        {
            // Read-only, and read fresh from memory on every access.
            get { return DataManagment.ProcessManager.ReadInt32(MemoryAddress + Offsets.CountryOffsets.Id); }
        }
        /// <summary>
        /// Holds the raw 32-bit pointer to the capital's city record; Capital turns this pointer
        /// into a City object.
        /// </summary>
        private Int32 CapitalAddress
        {
            get
            {
                return DataManagment.ProcessManager.ReadInt32(MemoryAddress + Offsets.CountryOffsets.Capital);
            }
            set
            {
                DataManagment.ProcessManager.WriteInt32(value, MemoryAddress + Offsets.CountryOffsets.Capital, false);
            }
        }
        public City Capital
        {
            get
            {
                // A zero pointer means no capital is linked, so null is returned instead of a City
                // wrapping address 0.
                if (CapitalAddress == 0) return null;
                return new City(CapitalAddress);
            }
        }
        private Int32 ContinentAddress
        {
            get { return DataManagment.ProcessManager.ReadInt32(MemoryAddress + Offsets.CountryOffsets.Continent); }
        }
        public Continent Continent
        {
            get
            {
                // Both the pointer read and the Continent construction sit inside the try, so any
                // exception from either is swallowed and reported as null; callers must handle a
                // missing continent.
                try
                {
                    return new Continent(ContinentAddress);
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// The count and the list pointer come from the club offset table, not the country one. The
        /// count is a single byte, so it is never above 255.
        /// </summary>
        public Byte NumberOfTeams
        {
            get { return DataManagment.ProcessManager.ReadByte(MemoryAddress + Offsets.ClubOffsets.NumberOfTeams); }
        }
        public Int32 TeamsListAddress
        {
            get { return DataManagment.ProcessManager.ReadInt32(MemoryAddress + Offsets.ClubOffsets.TeamsListAddress); }
        }
        /// <summary>
        /// Builds one Team per 4-byte pointer in the team list, so team 2 is read from
        /// TeamsListAddress + 8. There is no upper cap here, unlike the staff lists. NumberOfTeams
        /// and TeamsListAddress are re-read from memory on each loop step.
        /// </summary>
        public Team[] Teams
        {
            get
            {
                var temp = new Team[NumberOfTeams];
                for (int i = 0; i < NumberOfTeams; i++)
                {
                    temp[i] = new Team(DataManagment.ProcessManager.ReadInt32(TeamsListAddress + i * 4));
                }
                return temp;
            }
        }

        /// <summary>
        /// The scout count is one byte widened to Int32. The setter keeps only the low byte, so
        /// writing 300 stores 44.
        /// </summary>
        public Int32 NumberOfScouts
        {
            get { return DataManagment.ProcessManager.ReadByte(MemoryAddress + Offsets.CountryOffsets.NumberOfScouts); }
            set { DataManagment.ProcessManager.WriteByte((byte)value, MemoryAddress + Offsets.CountryOffsets.NumberOfScouts); }
        }
        public Int32 ScoutListAddress
        {
            get { return DataManagment.ProcessManager.ReadInt32(MemoryAddress + Offsets.CountryOffsets.ScoutsAddress); }
        }
        /// <summary>
        /// Reads the count and the list pointer once, then dereferences each 4-byte slot to a Staff
        /// record. A count of 200 or more yields null instead of a list.
        /// </summary>
        public List<Staff> Scouts
        {
            get
            {
                int numOfScouts = NumberOfScouts;
                int scoutsAddress = ScoutListAddress;
                if (numOfScouts < 200)
                {

                    List<Staff> scouts = new List<Staff>();

                    for (int i = 0; i < numOfScouts; i++)
                    {

                        int scoutAddress = DataManagment.ProcessManager.ReadInt32(scoutsAddress + i * 4);
                        var scout = new Staff(scoutAddress);
                        // Entries whose first name, last name and nickname are all empty are
                        // dropped, so the list can be shorter than NumberOfScouts.
                        if (scout.FirstName != "" || scout.LastName != "" || scout.Nickname != "")
                            scouts.Add(scout);
                    }
                    return scouts;
                }
                else
                    return null;
            }
        }

        public CountryDevelopment Development
        {
            // The byte is cast straight to the enum, so a stored value with no matching member
            // comes back as its bare number.
            get { return (CountryDevelopment)DataManagment.ProcessManager.ReadByte(MemoryAddress + Offsets.CountryOffsets.Development); }
            set { DataManagment.ProcessManager.WriteByte((byte)value, MemoryAddress + Offsets.CountryOffsets.Development); }
        }

        public Byte Economy
        {
            get { return DataManagment.ProcessManager.ReadByte(MemoryAddress + Offsets.CountryOffsets.Economy); }
            set { DataManagment.ProcessManager.WriteByte(value, MemoryAddress + Offsets.CountryOffsets.Economy); }
        }
        /// <summary>
        /// An offset of -1 marks that the layout has no such field. In that case the getter reports
        /// No and the setter writes nothing.
        /// </summary>
        public CountryEUMember EuroMember
        {
            get
            {
                if (Offsets.CountryOffsets.EuroMember != -1)

                    return (CountryEUMember)DataManagment.ProcessManager.ReadByte(MemoryAddress + Offsets.CountryOffsets.EuroMember);
                return CountryEUMember.No;
            }
            set
            {
                if (Offsets.CountryOffsets.EuroMember != -1)
                    DataManagment.ProcessManager.WriteByte((byte)value, MemoryAddress + Offsets.CountryOffsets.EuroMember);
            }
        }
        public Byte FIFAPosition
        {
            get { return DataManagment.ProcessManager.ReadByte(MemoryAddress + Offsets.CountryOffsets.FIFAPosition); }
            set { DataManagment.ProcessManager.WriteByte(value, MemoryAddress + Offsets.CountryOffsets.FIFAPosition); }
        }
        /// <summary>
        /// Stored as 16 bits and widened to Int32 on read.
        /// </summary>
        public Int32 FIFAScore
        {
            get { return DataManagment.ProcessManager.ReadInt16(MemoryAddress + Offsets.CountryOffsets.FIFAScore); }
            set { DataManagment.ProcessManager.WriteInt16(value, MemoryAddress + Offsets.CountryOffsets.FIFAScore); }
        }
        public CountryImportance Importance
        {
            get { return (CountryImportance)DataManagment.ProcessManager.ReadByte(MemoryAddress + Offsets.CountryOffsets.Importance); }
            set { DataManagment.ProcessManager.WriteByte((byte)value, MemoryAddress + Offsets.CountryOffsets.Importance); }
        }
        public Byte LeagueImportancy
        {
            get { return DataManagment.ProcessManager.ReadByte(MemoryAddress + Offsets.CountryOffsets.LeagueImportancy); }
            set { DataManagment.ProcessManager.WriteByte(value, MemoryAddress + Offsets.CountryOffsets.LeagueImportancy); }
        }
        /// <summary>
        /// Uses the same 16-bit storage as FIFAScore.
        /// </summary>
        public Int32 Reputation
        {
            get { return DataManagment.ProcessManager.ReadInt16(MemoryAddress + Offsets.CountryOffsets.Reputation); }
            set { DataManagment.ProcessManager.WriteInt16(value, MemoryAddress + Offsets.CountryOffsets.Reputation); }
        }
        public String Name
        {
            get
            {
                // A non-positive base address returns an empty string without touching memory. An
                // empty name also sorts before any non-empty name in CompareTo.
                if (MemoryAddress > 0)
                {
                    return DataManagment.ProcessManager.ReadString(MemoryAddress + Offsets.CountryOffsets.Name);
                }
                else
                    return "";
            }
        }

        /// <summary>
        /// This is the non-generic overload used by untyped sorting. It casts without a check, so
        /// passing an object that is not a Nation throws InvalidCastException.
        /// </summary>
        public override int CompareTo(object obj)
        {
            var obj2 = (Nation)obj;

            return this.Name.CompareTo(obj2.Name);
        }

        public SByte YearsToGainNationality
        {
            // Read as a signed byte, so stored bytes above 0x7F come back negative.
            get { return DataManagment.ProcessManager.ReadSByte(MemoryAddress + Offsets.CountryOffsets.YearsToGainNationality); }
            set { DataManagment.ProcessManager.WriteSByte(value, MemoryAddress + Offsets.CountryOffsets.YearsToGainNationality); }
        }
        #region Kits
        /// <summary>
        /// The kit count lives 4 bytes after the kit list pointer, and both are taken from the club
        /// offset table.
        /// </summary>
        private byte NumberOfKits
        {
            get { return DataManagment.ProcessManager.ReadByte(MemoryAddress + Offsets.ClubOffsets.KitsAddress + 4); }
        }
        private int KitsAddress
        {
            get { return DataManagment.ProcessManager.ReadInt32(MemoryAddress + Offsets.ClubOffsets.KitsAddress); }
        }
        /// <summary>
        /// Kits are laid out inline, 0x18 bytes apart from the list pointer, and are not
        /// dereferenced, so kit 2 starts at KitsAddress + 0x30. A count of 5 or more returns null.
        /// </summary>
        public Kit[] Kits
        {
            get
            {
                byte numOfKits = this.NumberOfKits;
                if (numOfKits < 5)
                {
                    Kit[] kits = new Kit[numOfKits];
                    int kitsAddress = this.KitsAddress;
                    for (int i = 0; i < numOfKits; i++)
                    {
                        kits[i] = new Kit(kitsAddress + (i * 0x18));
                    }
                    return kits;
                }
                else
                    return null;
            }
        }
        #endregion
        #region Languages
        public byte NumberOfLanguages
        {
            // The language count sits 4 bytes after the languages pointer.
            get { return DataManagment.ProcessManager.ReadByte(MemoryAddress + Offsets.CountryOffsets.Languages + 4); }
        }
        public int LanguagesAddress
        {
            get { return DataManagment.ProcessManager.ReadInt32(MemoryAddress + Offsets.CountryOffsets.Languages); }
        }
        /// <summary>
        /// Entries start 4 bytes past the pointed-to address and are 12 bytes each, so language 2
        /// begins at LanguagesAddress + 4 + 24. They are wrapped in place rather than dereferenced.
        /// A count of 100 or more returns null.
        /// </summary>
        public LanguageKnowledge[] Languages
        {
            get
            {
                byte numOfLanguage = this.NumberOfLanguages;
                if (numOfLanguage < 100)
                {
                    LanguageKnowledge[] languages = new LanguageKnowledge[numOfLanguage];
                    int languagesAddress = this.LanguagesAddress + 0x04;
                    for (int i = 0; i < numOfLanguage; i++)
                    {
                        languages[i] = new LanguageKnowledge(languagesAddress + i * 12);
                    }
                    return languages;
                }
                else
                    return null;
            }
        }
        #endregion
        #region Staff
        /// <summary>
        /// Uses the club offsets with a one-byte count. The setter keeps only the low byte of the
        /// value.
        /// </summary>
        public Int32 NumberOfCoaches
        {
            get { return DataManagment.ProcessManager.ReadByte(MemoryAddress + Offsets.ClubOffsets.NumberOfStaff); }
            set { DataManagment.ProcessManager.WriteByte((byte)value, MemoryAddress + Offsets.ClubOffsets.NumberOfStaff); }
        }
        public Int32 CoachesListAddress
        {
            get { return DataManagment.ProcessManager.ReadInt32(MemoryAddress + Offsets.ClubOffsets.CoachesAddress); }
        }
        /// <summary>
        /// Has the same shape as Scouts: each 4-byte slot is dereferenced to a Staff, entries with
        /// no name are skipped, and a count of 200 or more returns null.
        /// </summary>
        public List<Staff> Coaches
        {
            get
            {
                int numOfCoaches = NumberOfCoaches;
                int coachesAddress = CoachesListAddress;
                if (numOfCoaches < 200)
                {
                    List<Staff> coaches = new List<Staff>();
                    for (int i = 0; i < numOfCoaches; i++)
                    {

                        int coachAddress = DataManagment.ProcessManager.ReadInt32(coachesAddress + i * 4);
                        var coach = new Staff(coachAddress);
                        if (coach.FirstName != "" || coach.LastName != "" || coach.Nickname != "")
                            coaches.Add(coach);
                    }
                    return coaches;
                }
                else
                    return null;
            }
        }

        public Int32 NumberOfPhysio
        {
            get { return DataManagment.ProcessManager.ReadByte(MemoryAddress + Offsets.ClubOffsets.NumberOfPhysio); }
            set { DataManagment.ProcessManager.WriteByte((byte)value, MemoryAddress + Offsets.ClubOffsets.NumberOfPhysio); }
        }
        public Int32 PhysioListAddress
        {
            get { return DataManagment.ProcessManager.ReadInt32(MemoryAddress + Offsets.ClubOffsets.PhysioAddress); }
        }
        /// <summary>
        /// Mirrors Coaches over the physio list, with the same 200 cap and the same empty-name
        /// filter.
        /// </summary>
        public List<Staff> Physio
        {
            get
            {
                int numOfPhysioers = NumberOfPhysio;
                int physioAddress = PhysioListAddress;
                if (numOfPhysioers < 200)
                {
                    List<Staff> physio = new List<Staff>();
                    for (int i = 0; i < numOfPhysioers; i++)
                    {

                        int physioerAddress = DataManagment.ProcessManager.ReadInt32(physioAddress + i * 4);
                        var physioer = new Staff(physioerAddress);
                        if (physioer.FirstName != "" || physioer.LastName != "" || physioer.Nickname != "")
                            physio.Add(physioer);
                    }
                    return physio;
                }
                else
                    return null;
            }
        }
        #endregion


        #region Agreements
        /// <summary>
        /// When the Agreements offset is -1 the count is 0 and the setter does nothing. Otherwise
        /// the count is the byte 4 bytes after the list pointer.
        /// </summary>
        public Int32 NumberOfAgreements
        {
            get
            {
                if (Offsets.CountryOffsets.Agreements != -1) return DataManagment.ProcessManager.ReadByte(MemoryAddress + Offsets.CountryOffsets.Agreements + 0x04);
                else return 0;
            }
            set { if (Offsets.CountryOffsets.Agreements != -1) DataManagment.ProcessManager.WriteByte((byte)value, MemoryAddress + Offsets.CountryOffsets.Agreements + 0x04); }
        }
        /// <summary>
        /// Unlike the staff lists, each AgreementInfo is built on the slot address itself (list
        /// pointer + i * 4), not on a pointer stored in that slot. A count of 200 or more returns
        /// null.
        /// </summary>
        public List<AgreementInfo> Agreements
        {
            get
            {
                int numOfAgreements = this.NumberOfAgreements;
                if (numOfAgreements < 200)
                {
                    int agreementsListAddress = DataManagment.ProcessManager.ReadInt32(this.MemoryAddress + Offsets.CountryOffsets.Agreements);
                    List<AgreementInfo> agreementsList = new List<AgreementInfo>();
                    for (int i = 0; i < numOfAgreements; i++)
                    {

                        AgreementInfo agreement = new AgreementInfo(agreementsListAddress + i * 4);
                        agreementsList.Add(agreement);
                    }
                    return agreementsList;
                }
                else
                    return null;
            }
        }
        #endregion
        #region TreatedAsUE
        public Int32 NumberOfNationsTreatedAsUE
        {
            get
            {
                if (Offsets.CountryOffsets.NationsTreatedAsUE != -1) return DataManagment.ProcessManager.ReadByte(MemoryAddress + Offsets.CountryOffsets.NationsTreatedAsUE + 0x04);
                else return 0;
            }
            set { if (Offsets.CountryOffsets.NationsTreatedAsUE != -1) DataManagment.ProcessManager.WriteByte((byte)value, MemoryAddress + Offsets.CountryOffsets.NationsTreatedAsUE + 0x04); }
        }
        /// <summary>
        /// Here each 4-byte slot is dereferenced first, and TreatedAsUEInfo wraps the pointed-to
        /// address; entry 3, for example, takes its pointer from the list address + 12.
        /// </summary>
        public List<TreatedAsUEInfo> NationsTreatedAsUE
        {
            get
            {
                int numOfNationsTreatedAsUE = this.NumberOfNationsTreatedAsUE;
                if (numOfNationsTreatedAsUE < 200)
                {
                    int nationsTreatedAsUEListAddress = DataManagment.ProcessManager.ReadInt32(MemoryAddress + Offsets.CountryOffsets.NationsTreatedAsUE);
                    List<TreatedAsUEInfo> nationsTreatedAsUEList = new List<TreatedAsUEInfo>();
                    for (int i = 0; i < numOfNationsTreatedAsUE; i++)
                    {

                        TreatedAsUEInfo nationTreatedAsUE = new TreatedAsUEInfo(DataManagment.ProcessManager.ReadInt32(nationsTreatedAsUEListAddress + i * 4));
                        nationsTreatedAsUEList.Add(nationTreatedAsUE);
                    }
                    return nationsTreatedAsUEList;
                }
                else
                    return null;
            }
        }
        #endregion
        #region Euro
        public Int32 NumberOfEuroCoefficients
        {
            get
            {
                if (Offsets.CountryOffsets.EuroCoefficients != -1) return DataManagment.ProcessManager.ReadByte(MemoryAddress + Offsets.CountryOffsets.EuroCoefficients + 0x04);
                else return 0;
            }
            set { if (Offsets.CountryOffsets.EuroCoefficients != -1) DataManagment.ProcessManager.WriteByte((byte)value, MemoryAddress + Offsets.CountryOffsets.EuroCoefficients + 0x04); }
        }
        /// <summary>
        /// Like Agreements, each EuroCoefficient wraps a slot address directly, 4 bytes apart, with
        /// no dereference. A count of 200 or more returns null.
        /// </summary>
        public List<EuroCoefficient> EuroCoefficients
        {
            get
            {
                int numOfEuroCoefficients = this.NumberOfEuroCoefficients;
                if (numOfEuroCoefficients < 200)
                {
                    int euroCoefficientsListAddress = DataManagment.ProcessManager.ReadInt32(MemoryAddress + Offsets.CountryOffsets.EuroCoefficients);
                    List<EuroCoefficient> euroCoefficientsList = new List<EuroCoefficient>();
                    for (int i = 0; i < numOfEuroCoefficients; i++)
                    {

                        EuroCoefficient euroCoefficient = new EuroCoefficient(euroCoefficientsListAddress + i * 4);
                        euroCoefficientsList.Add(euroCoefficient);
                    }
                    return euroCoefficientsList;
                }
                else
                    return null;
            }
        }
        #endregion

        #region MatchPreparation
        /// <summary>
        /// Match preparation is read from the nation's first team, not from the nation record.
        /// Three TacticFamiliarity objects are built at consecutive addresses: the team base plus
        /// the MatchPreparation offset, then +1 and +2. Null is returned when the offset is -1 or
        /// there are no teams.
        /// </summary>
        public List<TacticFamiliarity> MatchPreparation
        {
            get
            {
                // Teams builds a new array on each access, so this property walks the team list
                // more than once.
                Team team = this.Teams.Length > 0 ? this.Teams[0] : null;
                if (Offsets.CountryOffsets.MatchPreparation != -1 && this.Teams != null && team != null)
                {
                    int teamMemoryAddress = team.MemoryAddress;
                    List<TacticFamiliarity> preparations = new List<TacticFamiliarity>();
                    var prep433 = new TacticFamiliarity(teamMemoryAddress + Offsets.CountryOffsets.MatchPreparation);
                    var prep434 = new TacticFamiliarity(teamMemoryAddress + Offsets.CountryOffsets.MatchPreparation + 1);
                    var prep442 = new TacticFamiliarity(teamMemoryAddress + Offsets.CountryOffsets.MatchPreparation + 2);
                    preparations.Add(prep433);
                    preparations.Add(prep434);
                    preparations.Add(prep442);
                    return preparations;
                }
                else
                    return null;
            }
        }
        #endregion
        /// <summary>
        /// Returns Name, so a nation with a non-positive address displays as an empty string.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

    }
}
