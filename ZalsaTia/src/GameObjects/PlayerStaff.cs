/*
 * Wraps a combined player and staff record in the game's memory and overrides the Player members
 * so they read and write fields at PlayerStaffOffsets relative to that record. Most properties
 * read live memory on each access. Pointer fields are followed to build wrappers for contracts,
 * relations and attribute blocks, and a new wrapper is created on every get. The squad number ties
 * the relation list to the contracts, and adding a relation depends on the count and capacity read
 * from the same list header. Staff training ratings combine coaching and mental attributes into
 * one to seven stars.
 */
namespace ZalsaTia.GameObjects
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using DataManagment;
    using Converters;
    using Offsets;
    using NORVATEC_Core.Helpers;

    #endregion

    public class PlayerStaff : Player
    {
        #region Constructor

        /// <summary>
        /// The base is built with the address of the embedded person part. MemoryAddress is then
        /// set back to the start of the record, so every PlayerStaffOffsets value used below is
        /// relative to the record start, while PersonMemoryAddress keeps the inner address.
        /// </summary>
        public PlayerStaff(int memoryAddress)
            : base(memoryAddress + PlayerStaffOffsets.PersonMemoryAddress)
        {
            this.PersonMemoryAddress = memoryAddress + PlayerStaffOffsets.PersonMemoryAddress;
            this.MemoryAddress = memoryAddress;
        }

        #endregion

        #region Public memebers

        #region Is Player

        /// <summary>
        /// Gets if the object is really a player.
        /// </summary>
        public override bool IsPlayer
        {
            get
            {
                // Compares the value stored at the person offset with the version-specific
                // PlayerStaffValue; a configured value of -1 turns the check off, and every record
                // then counts as a player.
                int ptr = ProcessManager.ReadInt32(this.MemoryAddress + PlayerStaffOffsets.PersonMemoryAddress);
                int PlayerStaffValue = Global.version.MemoryAddresses.PlayerStaffValue;
                if (PlayerStaffValue == -1 || ptr == PlayerStaffValue)
                {
                    return true;
                }
                return false;
            }
        }

        #endregion
        

        #region Date Joined Country

        /// <summary>
        /// Gets or sets the date the player joined the country.
        /// </summary>
        public override DateTime JoinedCountry
        {
            get
            {
                // An offset of -1 marks a field the current layout lacks, so a fixed date of 1
                // January 1900 is returned instead of reading memory.
                if (PlayerStaffOffsets.DateJoinedCountry == -1)
                {
                    return new DateTime(1900, 1, 1);
                }
                else 
                { 
                    return ProcessManager.ReadDateTime(MemoryAddress + PlayerStaffOffsets.DateJoinedCountry); 
                }
            }
            // Assignments are ignored, so the date can be read but not changed through this class.
            set
            {
            }
        }

        #endregion

        #region Date Joined Club

        /// <summary>
        /// Gets or sets the date the person joined the current team.
        /// </summary>
        public override DateTime JoinedClubDate
        {
            get { return ProcessManager.ReadDateTime(MemoryAddress + PlayerStaffOffsets.DateJoinedClub); }
            // The setter is empty, so assigning a join date has no effect.
            set { }
        }

        #endregion

        #region Declared For Nation

        /// <summary>
        /// Gets or sets if the player is declared for the nation.
        /// </summary>
        public override bool DeclaredForNation
        {
            // Always false, and assignments are ignored.
            get { return false; }
            set { }
        }
        #endregion

        #region Number

        /// <summary>
        /// Gets or sets the squad number on the current team.
        /// </summary>
		public override sbyte Number
		{
			get
			{
                // The number is looked up in order: first a league registration relation pointing
                // at the current team, then the loan contract, then the main contract; -2 means
                // there is no team or none of these sources exists.
                int teamAdd = this.TeamAddress;
                // A team address of zero or below is treated as no current team.
                if (teamAdd > 0)
                {
                    if (this.Relations != null && this.RelationsTotal > 0)
                    {
                        foreach (Relation rel in this.Relations)
                        {
                            // Only a registration for the current team counts; registrations for
                            // other teams are skipped and the search falls through to the
                            // contracts.
                            if (rel.Type == RelationType.LeagueRegistration && rel.ObjectAddress == teamAdd)
                            {
                                return (sbyte)rel.Value;
                            }
                        }
                    }
                    // The loan contract's number is returned before the main contract's, so when
                    // both exist the main contract's number is never reported here.
                    if (this.HasLoanContract && !this.LoanContract.IsNull)
                    {
                        return this.LoanContract.SquadNumber;
                    }
                    else if (this.HasContract && !this.Contract.IsNull)
                    {
                        return this.Contract.SquadNumber;
                    }
                    else
                    {
                        return -2;
                    }
                }
                else
                {
                    return -2;
                }
			}
            set
            {
                // With no current team nothing is written. Otherwise the value goes to every
                // contract that exists and then to the registration relation, so all sources read
                // by the getter agree.
                int tempMemoryAddress = TeamAddress;

                if (tempMemoryAddress > 0)
                {
                    if (this.HasLoanContract && !this.LoanContract.IsNull)
                    {
                        this.LoanContract.SquadNumber = value;
                    }
                    if (this.HasContract && !this.Contract.IsNull)
                    {
                        this.Contract.SquadNumber = value;
                    }

                    if (this.Relations != null && this.RelationsTotal > 0)
                    {
                        // A registration already for this team is updated in place, and the method
                        // ends there.
                        Relation rel = this.Relations.Find(p => ((p.ObjectAddress == tempMemoryAddress) && (p.Type == RelationType.LeagueRegistration)));
                        if (rel != null)
                        {
                            // Narrowed to byte, so -1 is stored as 255, and the getter's sbyte
                            // cast reads it back as -1.
                            rel.Value = (byte)value;
                            return;
                        }
                        else
                        {
                            // Without a match, the first registration for any team is repointed at
                            // the current team, which happens only for team addresses above 1000;
                            // with no registration at all, only the contracts have changed.
                            rel = this.Relations.Find(p =>(p.Type == RelationType.LeagueRegistration));
                            if (rel != null && tempMemoryAddress > 1000)
                            {
                                rel.ObjectAddress = tempMemoryAddress;
                                rel.Value = (byte)value;
                            }
                        }
                    }
               
                }
            }
		}
        /// <summary>
        /// Appends one relation in the preallocated space after the current entries and returns its
        /// wrapper, or null when the list is full or no flag value was found. For example, with 3
        /// entries the new one is placed at RelationsAddress plus 3 times RelationSize, and the
        /// count becomes 4.
        /// </summary>
        public override Relation AddNewRelation()
        {
            int totalRelations = this.RelationsTotal;

            if (totalRelations < this.MaxRelations)
            {
                int offset = this.RelationsAddress;
                int newRelationAddress = offset + RelationOffsets.RelationSize * totalRelations;
                // A new entry is created only with a non-zero Flag copied from an existing
                // relation; zero here means none has been found yet.
                int flag = 0;

                Relation rel = null;
                if (this.Relations.Count > 0)
                {
                    if ((rel = this.Relations[0]) != null) //find any relation (for example the first)
                    {
                        flag = rel.Flag;
                    }
                }
                else //no relations then try to find a relation on a player
                {
                    // When this record has no relations, the flag is borrowed from the first
                    // relation of the first loaded player that has any.
                    Player parent = ObjectManager.Players.Find(p => (p.Relations != null && p.Relations.Count > 0));

                    if (parent != null)
                    {
                        if ((rel = parent.Relations[0]) != null) //find any relation (for example the first)
                        {
                            flag = rel.Flag;
                        }
                    }
                }

                if (flag > 0)
                {
                    // The new entry starts as a LikesPerson relation with ObjectAddress 0, so it
                    // has no target until one is assigned through the returned wrapper.
                    Relation newrel = new Relation(newRelationAddress);
                    newrel.Type = RelationType.LikesPerson;
                    newrel.ObjectAddress = 0;
                    newrel.Flag = flag;
                    // Through the RelationsTotal setter, this adds exactly one to the stored
                    // count, and it runs only after the entry's fields have been written.
                    this.RelationsTotal += 1;
                    return newrel;
                }
            }
            return null; //no space for new relation or couldnt find the flag
        }
        public override List<Relation> Relations
        {
            get
            {
                // Builds a new list of Relation wrappers, one every 12 bytes from
                // RelationsAddress; a count of 100 or more gives null, and a count of zero gives
                // an empty list.
                int relationsNumber = this.RelationsTotal;
                if (relationsNumber < 100)
                {
                    int offset = this.RelationsAddress;

                    List<Relation> results = new List<Relation>();

                    for (int i = 0; i < relationsNumber; i++)
                    {
                        results.Add(new Relation(offset + 12 * i));
                    }

                    return results;
                }
                else
                {
                    return null;
                }
            }
        }
        private int RelationsAddress
        {
            get
            {
                // Two reads are needed: the field at this offset points to a list header, and the
                // first value of that header is the start of the entry array.
                int structOffset = ProcessManager.ReadInt32(this.MemoryAddress + PlayerStaffOffsets.RelationsAddress);

                return ProcessManager.ReadInt32(structOffset);
            }
        }
        public override byte RelationsTotal
        {
            get
            {
                // Counts the entries in the same header, passing the 12 used as the entry stride
                // in Relations, and narrows the result to byte.
                int structOffset = ProcessManager.ReadInt32(this.MemoryAddress + PlayerStaffOffsets.RelationsAddress);

                return (byte)ProcessManager.GetNumberOfObjects(structOffset, 12);
            }
            set
            {
                // Whatever value is assigned, the stored count becomes the current count plus one,
                // so each assignment grows the list by a single entry.
                int structOffset = ProcessManager.ReadInt32(this.MemoryAddress + PlayerStaffOffsets.RelationsAddress);
                ProcessManager.SetNumberOfObjects(structOffset, this.RelationsTotal + 1, 12);
            }
        }
        public override byte MaxRelations
        {
            get
            {
                // Capacity of the preallocated entry space; AddNewRelation appends only while the
                // count is below it.
                int structOffset = ProcessManager.ReadInt32(this.MemoryAddress + PlayerStaffOffsets.RelationsAddress);
                return (byte)ProcessManager.GetNumberOfPreAllocatedObjects(structOffset, 12);
            }
        }

        #endregion

        #region Prefered Moves

        /// <summary>
        /// Gets or sets the memory address of the moves this person prefers.
        /// </summary>
        public override long PreferedMoves
        {
            get
            {
                // An offset of zero means the layout has no such field, so -1 is returned without
                // reading memory.
                if (PlayerStaffOffsets.PreferedMoves == 0)
                {
                    return -1;
                }
                else
                {
                    return ProcessManager.ReadInt64(MemoryAddress + PlayerStaffOffsets.PreferedMoves);
                }
            }
            set
            {
                if (PlayerStaffOffsets.PreferedMoves != 0)
                {
                    ProcessManager.WriteInt64(value, MemoryAddress + PlayerStaffOffsets.PreferedMoves);
                }
            }
        }

        #endregion

        #region Team

        /// <summary>
        /// Gets or sets a team
        /// </summary>
		public override Int32 TeamAddress
		{
			get
			{
                // Raw address of the current team record; Number compares it with registration
                // targets and treats zero or below as no team.
                return ProcessManager.ReadInt32(MemoryAddress + PlayerStaffOffsets.TeamAddress);
			}
			set
			{
                ProcessManager.WriteInt32(value, MemoryAddress + PlayerStaffOffsets.TeamAddress);
			}
		}

        /// <summary>
        /// Address of the nationality record, open to subclasses only.
        /// </summary>
        protected int NationAddress
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + PlayerStaffOffsets.Nationality);
            }
            set
            {
                ProcessManager.WriteInt32(value, MemoryAddress + PlayerStaffOffsets.Nationality);
            }
        }
        #endregion

        #region CA

        /// <summary>
        /// Gets or sets the current ability of the person.
        /// </summary>
        public override Int16 CA
        {
            // Current and potential ability are stored as 16-bit values and written as given.
            get { return ProcessManager.ReadInt16(MemoryAddress + PlayerStaffOffsets.Ca); }
            set { ProcessManager.WriteInt16(value, MemoryAddress + PlayerStaffOffsets.Ca); }
        }

        #endregion

        #region PA

        /// <summary>
        /// Gets or sets the potential ability of the person.
        /// </summary>
        public override Int16 PA
        {
            get { return ProcessManager.ReadInt16(MemoryAddress + PlayerStaffOffsets.Pa); }
            set { ProcessManager.WriteInt16(value, MemoryAddress + PlayerStaffOffsets.Pa); }
        }

        #endregion

        #region Value

        /// <summary>
        /// Gets or sets the market value of the person.
        /// </summary>
        public override Int32 Value
        {
            get
            {
                // An offset of -1 marks a field missing from the current layout; the getter then
                // returns -1 and the setter writes nothing.
                if (PlayerStaffOffsets.Value == -1)
                {
                    return -1;
                }
                else
                {
                    // Stored in game currency, converted to the currency in use on read and back
                    // to game currency on write.
                    return CurrencyConverter.ConvertToUsedCurrency(ProcessManager.ReadInt32(MemoryAddress + PlayerStaffOffsets.Value), false);
                }
            }
            set
            {
                if (PlayerStaffOffsets.Value != -1)
                {
                    ProcessManager.WriteInt32(CurrencyConverter.ConvertToGameCurrency(value, false), MemoryAddress + PlayerStaffOffsets.Value);
                }
            }
        }

        #endregion

        #region AskValue

        /// <summary>
        /// Gets or sets the Ask value of the person.
        /// </summary>
        public override int AskValue
        {
            get
            {
                // Same missing-field rule and currency conversion as Value.
                if (PlayerStaffOffsets.AskValue == -1)
                {
                    return -1;
                }
                else
                {
                    return CurrencyConverter.ConvertToUsedCurrency(ProcessManager.ReadInt32(MemoryAddress + PlayerStaffOffsets.AskValue), false);
                }
            }
            set
            {
                if (PlayerStaffOffsets.AskValue != -1)
                {
                    ProcessManager.WriteInt32(
                        CurrencyConverter.ConvertToGameCurrency(value, false),
                        MemoryAddress + PlayerStaffOffsets.AskValue);
                }
            }
        }

        #endregion

        #region Fitness

        /// <summary>
        /// Gets or sets the Fitness attribute of the person.
        /// </summary>
        public override Int16 Fitness
        {
            // Fitness, condition and jadeness are raw 16-bit numbers with no scaling applied in
            // either direction.
            get { return ProcessManager.ReadInt16(MemoryAddress + PlayerStaffOffsets.Fitness); }
            set { ProcessManager.WriteInt16(value, MemoryAddress + PlayerStaffOffsets.Fitness); }
        }

        #endregion

        #region Condition

        /// <summary>
        /// Gets or sets the physical condition of the person.
        /// </summary>
        public override Int16 Condition
        {
            get { return ProcessManager.ReadInt16(MemoryAddress + PlayerStaffOffsets.Condition); }
            set { ProcessManager.WriteInt16(value, MemoryAddress + PlayerStaffOffsets.Condition); }
        }

        #endregion
        #region Jadeness

        /// <summary>
        /// Gets or sets the Jadeness of the person. 
        /// (Is used as Sharpness and for tempo effect in the game)
        /// </summary>
        public override Int16 Jadeness
        {
            get { return ProcessManager.ReadInt16(MemoryAddress + PlayerStaffOffsets.Jadeness); }
            set { ProcessManager.WriteInt16(value, MemoryAddress + PlayerStaffOffsets.Jadeness); }
        }

        #endregion

        #region Height

        /// <summary>
        /// Gets or sets the Height attribute of the person.
        /// </summary>
        public override Byte Height
        {
            // Height and weight are single raw bytes, so their values are limited to 0 to 255.
            get { return ProcessManager.ReadByte(MemoryAddress + PlayerStaffOffsets.Height); }
            set { ProcessManager.WriteByte(value, MemoryAddress + PlayerStaffOffsets.Height); }
        }

        #endregion

        #region Weight

        /// <summary>
        /// Gets or sets the Weight attribute of the person.
        /// </summary>
        public override Byte Weight
        {
            get { return ProcessManager.ReadByte(MemoryAddress + PlayerStaffOffsets.Weight); }
            set { ProcessManager.WriteByte(value, MemoryAddress + PlayerStaffOffsets.Weight); }
        }

        #endregion

        #region Morale

        /// <summary>
        /// Gets or sets the morale of the person.
        /// </summary>
        public override Byte Morale
        {
            // Morale is a raw byte, read and written without conversion.
            get { return ProcessManager.ReadByte(MemoryAddress + PlayerStaffOffsets.Morale); }
            set { ProcessManager.WriteByte(value, MemoryAddress + PlayerStaffOffsets.Morale); }
        }

        #endregion
        #region World Reputation
        /// <summary>
        /// The world wide reputation of the person. (should translate to 500 in range)
        /// </summary>
        /// <value>The world reputation.</value>
        public override Int16 WorldReputation
        {
            // The three reputation fields are raw 16-bit values written as given, and this class
            // does not order them relative to each other.
            get { return ProcessManager.ReadInt16(MemoryAddress + PlayerStaffOffsets.WorldReputation); }
            set
            {
                ProcessManager.WriteInt16(value, MemoryAddress + PlayerStaffOffsets.WorldReputation);
            }
        }
        #endregion

        #region CurrentReputation
        /// <summary>
        /// The wide efrence zone reputation of the person. (should translate to 500 in range)
        /// </summary>        
        public override Int16 CurrentReputation
        {
            get { return ProcessManager.ReadInt16(MemoryAddress + PlayerStaffOffsets.CurrentReputation); }
            set
            {
                ProcessManager.WriteInt16(value, MemoryAddress + PlayerStaffOffsets.CurrentReputation);
            }
        }
        #endregion

        #region HomeReputation
        /// <summary>
        /// The home reputation of the person. (should translate to 500 in range)
        /// </summary>
        public override Int16 HomeReputation
        {
            get { return ProcessManager.ReadInt16(MemoryAddress + PlayerStaffOffsets.HomeReputation); }
            set
            {
                ProcessManager.WriteInt16(value, MemoryAddress + PlayerStaffOffsets.HomeReputation);
            }
        }

        #endregion

        #region NumberOfContracts

        /// <summary>
        /// Gets or sets the total number of contracts.
        /// </summary>
        /// <value>The number of contracts objects.</value>
        [ShowInGUI(false)]
        public Byte NumberOfContracts
        {
            // The contract field points to an array of 4-byte contract pointers, and this counts
            // its entries with that element size.
            get { return (byte)ZalsaTia.DataManagment.ProcessManager.GetNumberOfObjects(this.MemoryAddress + PlayerStaffOffsets.ContractAddress, 4); }
            set { ZalsaTia.DataManagment.ProcessManager.SetNumberOfObjects(this.MemoryAddress + PlayerStaffOffsets.ContractAddress, value, 4); }
        }

        #endregion

        #region ContractAddress
        /// <summary>
        /// Gets or sets the Contract Address
        /// </summary>
        /// <value>The contract address.</value>
        private int ContractAddress
        {
            get
            {
                // Address of the pointer array, not of a contract; Contract and LoanContract read
                // their entries from it.
                return ProcessManager.ReadInt32(MemoryAddress + PlayerStaffOffsets.ContractAddress);
            }
            set
            {
                ProcessManager.WriteInt32(value, MemoryAddress + PlayerStaffOffsets.ContractAddress);
            }
        }
        #endregion

        #region HasContract
        public override bool HasContract
        {
            get 
            {
                // Decided by building a new Contract wrapper and testing IsNull, so every call
                // reads memory again.
                if (!this.Contract.IsNull)
                {
                    return true;
                }
                return false;
            }
        }
        #endregion

        #region HasLoanContract
        public override bool HasLoanContract
        {
            get 
            {
                // True only when at least two contract pointers exist, since LoanContract reads
                // the second entry.
                if (!this.LoanContract.IsNull)
                {
                    return true;
                }
                return false;
            }
        }
        #endregion

        #region Contract

        /// <summary>
        /// Gets a Contract for the Person.
        /// </summary>
        /// <value>The contract.</value>
        public override Contract Contract
        {
            get
            {
                int contractAddress = this.ContractAddress;

                // The first pointer in the array is the main contract; a zero array address yields
                // a wrapper built with -1, which callers detect through IsNull rather than a null
                // reference.
                if (contractAddress != 0)
                {
                    return new Contract(ProcessManager.ReadInt32(contractAddress));
                }

                return new Contract(-1);
            }
        }
        #endregion

        #region LoanContract

        /// <summary>
        /// Gets a Loan contract for the Person.
        /// </summary>
        /// <value>The loan contract.</value>
        public override Contract LoanContract
        {
            get
            {
                int contractAddress = ZalsaTia.DataManagment.ProcessManager.ReadInt32(MemoryAddress + PlayerStaffOffsets.ContractAddress);
                int numberOfContracts = this.NumberOfContracts;

                // The loan contract is the second pointer, 4 bytes after the first, and it is read
                // only when the array holds at least two entries.
                if (contractAddress != 0 && numberOfContracts >= 2)
                {
                    return new Contract(ProcessManager.ReadInt32(contractAddress + 4));
                }

                return new Contract(-1);
            }
        }
        #endregion

        #region AttributesAddress
        private int AttributesAddress
        {
            get
            {
                // The goalkeeper, mental, physical, hidden, technical and positional wrappers all
                // start from this one pointer.
                return ProcessManager.ReadInt32(
                    MemoryAddress + PlayerStaffOffsets.AttributesAddress);
            }
        }

        private int PersonalityAddress
        {
            get
            {
                // Pointer to the separate personality block used by both personality properties.
                return ProcessManager.ReadInt32(
                    MemoryAddress + PlayerStaffOffsets.PersonalityAddress);
            }
        }
        #endregion

        #region GoalKeeperAttributes

        /// <summary>
        /// Returns the Goalkeeper attributes of the person.
        /// </summary>
        public override GoalKeeperAttributes GoalKeeperAttributes
        {
            // A new wrapper is made on each access from the pointer's current value, so it always
            // follows what the record points at now.
            get { return new GoalKeeperAttributes(AttributesAddress); }
        }

        #endregion

        #region MentalAttributes

        /// <summary>
        /// Returns the mental attributes of the person.
        /// </summary>
        public override MentalAttributes MentalAttributes
        {
            get { return new MentalAttributes(AttributesAddress); }
        }

        #endregion

        #region PhysicalAttributes

        /// <summary>
        /// Returns the physical attributes of the person.
        /// </summary>
        public override PhysicalAttributes PhysicalAttributes
        {
            get { return new PhysicalAttributes(AttributesAddress); }
        }

        #endregion

        #region Hidden attributes

        /// <summary>
        /// Returns the hidden attributes of the person.
        /// </summary>
        public override HiddenAttributes HiddenAttributes
        {
            get { return new HiddenAttributes(AttributesAddress); }
        }

        #endregion

        #region TechnicalAttributes

        /// <summary>
        /// Returns the technical attributes of the person.
        /// </summary>
        public override TechnicalAttributes TechnicalAttributes
        {
            get { return new TechnicalAttributes(AttributesAddress); }
        }

        #endregion

        #region Positions

        /// <summary>
        /// Returns the positional attributes of the person.
        /// </summary>
        public override Positions Positions
        {
            get { return new Positions(AttributesAddress); }
        }

        public override NewPositions NewPositions
        {
            get { return new NewPositions(AttributesAddress); }
        }

        #endregion

        #region PersonalityAttributes

        /// <summary>
        /// Returns the personality attributes of the person.
        /// </summary>
        public override PersonalityAttributes PersonalityAttributes
        {
            get { return new PersonalityAttributes(PersonalityAddress); }
        }

        #endregion

        #region CoachingAttributes
        /// <summary>
        /// Returns the Chairman attributes of the person.
        /// </summary>
        public ChairmanAttributes ChairmanAttributes
        {
            // The chairman, coaching, staff mental, non-tactical and tactical wrappers all read
            // the same coach attribute block; only the roles use a separate pointer.
            get { return new ChairmanAttributes(ProcessManager.ReadInt32(MemoryAddress + PlayerStaffOffsets.CoachAttributesAddress)); }
        }

        /// <summary>
        /// Returns the coaching attributes of the person.
        /// </summary>
        public CoachingAttributes CoachingAttributes
        {
            get { return new CoachingAttributes(ProcessManager.ReadInt32(MemoryAddress + PlayerStaffOffsets.CoachAttributesAddress)); }
        }

        /// <summary>
        /// Returns the mental attributes of the person.
        /// </summary>
        public StaffMentalAttributes StaffMentalAttributes
        {
            get { return new StaffMentalAttributes(ProcessManager.ReadInt32(MemoryAddress + PlayerStaffOffsets.CoachAttributesAddress)); }
        }

        /// <summary>
        /// Returns the personality attributes of the person.
        /// </summary>
        public PersonalityAttributes StaffPersonality
        {
            // Reads the same personality block as PersonalityAttributes.
            get { return new PersonalityAttributes(ProcessManager.ReadInt32(MemoryAddress + PlayerStaffOffsets.PersonalityAddress)); }
        }

        /// <summary>
        /// Returns the non tactical attributes of the person.
        /// </summary>
        public NonTacticalAttributes NonTacticalAttributes
        {
            get { return new NonTacticalAttributes(ProcessManager.ReadInt32(MemoryAddress + PlayerStaffOffsets.CoachAttributesAddress)); }
        }

        /// <summary>
        /// Returns the roles of the person.
        /// </summary>
        public RolesAttributes RolesAttributes
        {
            // The roles are the only staff block reached through StaffRolesAddress.
            get { return new RolesAttributes(ProcessManager.ReadInt32(MemoryAddress + PlayerStaffOffsets.StaffRolesAddress)); }
        }

        /// <summary>
        /// Returns the tactical attributes of the person.
        /// </summary>
        public CoachTacticalAttributes TacticalAttributes
        {
            get { return new CoachTacticalAttributes(ProcessManager.ReadInt32(MemoryAddress + PlayerStaffOffsets.CoachAttributesAddress)); }
        }
        #endregion
        #region Stars

        /// <summary>
        /// Gets the amount of stars for Aerobics.
        /// </summary>
        /// <value>The amount of stars (1 to 7).</value>
        public byte Stars_Strength_Aerobics
        {
            get
            {
                // Every rating adds the same mental sum of determination, motivating and
                // discipline; each attribute access builds new wrappers, so the block is read
                // several times per call.
                int mentalSum = ((this.StaffMentalAttributes.Determination + this.StaffMentalAttributes.Motivating) + this.StaffMentalAttributes.LevelOfDiscipline);
                // Fitness is weighted 9 and the mental sum 2, and the bands are 30 wide from 120.
                // Example: fitness 15 and a mental sum of 45 give 135 + 90 = 225, which is at
                // least 210 but below 240, so 5 stars.
                int sum = ((this.CoachingAttributes.Fitness * 9) + (mentalSum * 2));

                if (sum >= 270)
                {
                    return 7;
                }
                else if (sum >= 240)
                {
                    return 6;
                }
                else if (sum >= 210)
                {
                    return 5;
                }
                else if (sum >= 180)
                {
                    return 4;
                }
                else if (sum >= 150)
                {
                    return 3;
                }
                else if (sum >= 120)
                {
                    return 2;
                }
                // Any sum below the lowest band, including zero, gives 1 star, so the rating never
                // falls below 1.
                return 1;
            }
        }

        /// <summary>
        /// Gets the amount of stars for Working with Goalkeepers.
        /// </summary>
        /// <value>The amount of stars (1 to 7).</value>
        public byte Stars_Goalkeeper
        {
            get
            {
                int mentalSum = ((this.StaffMentalAttributes.Determination + this.StaffMentalAttributes.Motivating) + this.StaffMentalAttributes.LevelOfDiscipline);
                // Goalkeeping counts double and the bands are 10 wide from 40. Example:
                // goalkeeping 15 and a mental sum of 45 give 30 + 45 = 75, so 5 stars.
                int sum = ((this.CoachingAttributes.Goalkeepers * 2) + mentalSum);

                if (sum >= 90)
                {
                    return 7;
                }
                else if (sum >= 80)
                {
                    return 6;
                }
                else if (sum >= 70)
                {
                    return 5;
                }
                else if (sum >= 60)
                {
                    return 4;
                }
                else if (sum >= 50)
                {
                    return 3;
                }
                else if (sum >= 40)
                {
                    return 2;
                }
                return 1;
            }
        }

        /// <summary>
        /// Gets the amount of stars for Tactics.
        /// </summary>
        /// <value>The amount of stars (1 to 7).</value>
        public byte Stars_Tactics
        {
            get
            {
                int mentalSum = ((this.StaffMentalAttributes.Determination + this.StaffMentalAttributes.Motivating) + this.StaffMentalAttributes.LevelOfDiscipline);
                // Same weighting and bands as the goalkeeping rating, with the tactical attribute
                // in its place.
                int sum = ((this.CoachingAttributes.Tactical * 2) + mentalSum);

                if (sum >= 90)
                {
                    return 7;
                }
                else if (sum >= 80)
                {
                    return 6;
                }
                else if (sum >= 70)
                {
                    return 5;
                }
                else if (sum >= 60)
                {
                    return 4;
                }
                else if (sum >= 50)
                {
                    return 3;
                }
                else if (sum >= 40)
                {
                    return 2;
                }
                return 1;
            }
        }

        /// <summary>
        /// Gets the amount of stars for Ball Control.
        /// </summary>
        /// <value>The amount of stars (1 to 7).</value>
        public byte Stars_Ball_Control
        {
            get
            {
                int mentalSum = ((this.StaffMentalAttributes.Determination + this.StaffMentalAttributes.Motivating) + this.StaffMentalAttributes.LevelOfDiscipline);
                // Uses the same bands as Aerobics. Example: technical 15, mental 12 and a mental
                // sum of 45 give 90 + 36 + 90 = 216, so 5 stars.
                int sum = ((this.CoachingAttributes.Technical * 6) + (this.CoachingAttributes.Mental * 3) + (mentalSum * 2));

                if (sum >= 270)
                {
                    return 7;
                }
                else if (sum >= 240)
                {
                    return 6;
                }
                else if (sum >= 210)
                {
                    return 5;
                }
                else if (sum >= 180)
                {
                    return 4;
                }
                else if (sum >= 150)
                {
                    return 3;
                }
                else if (sum >= 120)
                {
                    return 2;
                }
                return 1;
            }
        }

        /// <summary>
        /// Gets the amount of stars for Defending Tactics.
        /// </summary>
        /// <value>The amount of stars (1 to 7).</value>
        public byte Stars_Defense
        {
            get
            {
                int mentalSum = ((this.StaffMentalAttributes.Determination + this.StaffMentalAttributes.Motivating) + this.StaffMentalAttributes.LevelOfDiscipline);
                // Defending is weighted 8, tactical and the mental sum 3 each, and the bands are
                // 40 wide from 160. Example: defending 14, tactical 12 and a mental sum of 45 give
                // 112 + 171 = 283, so 5 stars.
                int sum = ((this.CoachingAttributes.Defending * 8) + ((this.CoachingAttributes.Tactical + mentalSum) * 3));

                if (sum >= 360)
                {
                    return 7;
                }
                else if (sum >= 320)
                {
                    return 6;
                }
                else if (sum >= 280)
                {
                    return 5;
                }
                else if (sum >= 240)
                {
                    return 4;
                }
                else if (sum >= 200)
                {
                    return 3;
                }
                else if (sum >= 160)
                {
                    return 2;
                }
                return 1;
            }
        }

        /// <summary>
        /// Gets the amount of stars for Attacking Tactics.
        /// </summary>
        /// <value>The amount of stars (1 to 7).</value>
        public byte Stars_Attack
        {
            get
            {
                int mentalSum = ((this.StaffMentalAttributes.Determination + this.StaffMentalAttributes.Motivating) + this.StaffMentalAttributes.LevelOfDiscipline);
                // Example: attacking 16, tactical 12 and a mental sum of 45 give 96 + 36 + 90 =
                // 222, which falls in the 210 band, so 5 stars.
                int sum = ((this.CoachingAttributes.Attacking * 6) + (this.CoachingAttributes.Tactical * 3) + (mentalSum * 2));

                if (sum >= 270)
                {
                    return 7;
                }
                else if (sum >= 240)
                {
                    return 6;
                }
                else if (sum >= 210)
                {
                    return 5;
                }
                else if (sum >= 180)
                {
                    return 4;
                }
                else if (sum >= 150)
                {
                    return 3;
                }
                else if (sum >= 120)
                {
                    return 2;
                }
                return 1;
            }
        }

        /// <summary>
        /// Gets the amount of stars for Shooting.
        /// </summary>
        /// <value>The amount of stars (1 to 7).</value>
        public byte Stars_Shooting
        {
            get
            {
                int mentalSum = ((this.StaffMentalAttributes.Determination + this.StaffMentalAttributes.Motivating) + this.StaffMentalAttributes.LevelOfDiscipline);
                // Like Ball Control but with attacking in place of the mental coaching attribute,
                // and with the same bands.
                int sum = ((this.CoachingAttributes.Technical * 6) + (this.CoachingAttributes.Attacking * 3) + (mentalSum * 2));

                if (sum >= 270)
                {
                    return 7;
                }
                else if (sum >= 240)
                {
                    return 6;
                }
                else if (sum >= 210)
                {
                    return 5;
                }
                else if (sum >= 180)
                {
                    return 4;
                }
                else if (sum >= 150)
                {
                    return 3;
                }
                else if (sum >= 120)
                {
                    return 2;
                }
                return 1;
            }
        }

        /// <summary>
        /// Gets the amount of stars for Set Pieces.
        /// </summary>
        /// <value>The amount of stars (1 to 7).</value>
        public byte Stars_Set_Pieces
        {
            get
            {
                int mentalSum = ((this.StaffMentalAttributes.Determination + this.StaffMentalAttributes.Motivating) + this.StaffMentalAttributes.LevelOfDiscipline);
                // The three coaching attributes are weighted equally at 3. Example: attacking 14,
                // mental 12, technical 15 and a mental sum of 45 give 123 + 90 = 213, so 5 stars.
                int sum = ((this.CoachingAttributes.Attacking + this.CoachingAttributes.Mental + this.CoachingAttributes.Technical) * 3) + (mentalSum * 2);

                if (sum >= 270)
                {
                    return 7;
                }
                else if (sum >= 240)
                {
                    return 6;
                }
                else if (sum >= 210)
                {
                    return 5;
                }
                else if (sum >= 180)
                {
                    return 4;
                }
                else if (sum >= 150)
                {
                    return 3;
                }
                else if (sum >= 120)
                {
                    return 2;
                }
                return 1;
            }
        }

        #endregion

		#region InterestedClubs

		/// <summary>
		/// These records supply no interest data: the list is always empty, the count is zero and
		/// every club id gives false.
		/// </summary>
		public override List<Club> InterestedClubs
		{
			get { return new List<Club>(); }
		}

		#endregion

		#region NumberOfInterestedClubs

		public override int NumberOfInterestedClubs
		{
			get { return 0; }
		}

		#endregion

		#region IsClubInterested

		public override bool isClubInterested(int cOtherID)
		{
			return false;
		}

		#endregion

        #endregion
    }
}
