/*
 * Maps one staff or player record in process memory onto typed properties, and every read or write
 * goes straight through ProcessManager at an offset from the record's address. Two base addresses
 * are kept: MemoryAddress for the staff record and PersonMemoryAddress for the person sub-record
 * handed to the Player base. Relations, contracts and attribute blocks are reached by following
 * pointers stored in the record, and each access follows them again, so nothing is cached between
 * calls. The squad number ties these together: it reads league-registration relations against
 * TeamAddress first and the contracts second. The star ratings combine coaching and staff-mental
 * attributes into scores and map those scores onto 1 to 7.
 */
namespace ZalsaTia.GameObjects
{
    using System;
    using System.Collections.Generic;
    using DataManagment;
    using Offsets;
    using Converters;

    /// <summary>
    /// Represents a Football Manager Player staff member (player).
    /// </summary>
    public class PlayerStaff : Player
    {
        /// <summary>
        /// The base Player is built on the person sub-record, which sits at PersonOffsets past the
        /// staff record, while staff-specific fields below stay relative to the raw staff address.
        /// </summary>
        public PlayerStaff(int memoryAddress) : base(memoryAddress + PlayerStaffOffsets.PersonMemoryAddress)
        {
            // Both addresses are set here so that later property reads see the staff address in
            // MemoryAddress and the person address separately.
            this.PersonMemoryAddress = memoryAddress + PlayerStaffOffsets.PersonMemoryAddress;
            this.MemoryAddress = memoryAddress;
        }

        public DateTime JoinedCountry
        {
            get
            {
                // Read from the staff record, unlike JoinedClubDate, which uses the person
                // sub-record and PlayerOffsets.
                return ProcessManager.ReadDateTime(this.MemoryAddress + PlayerStaffOffsets.DateJoinedCountry);
            }
            set
            {
            }
        }

        public DateTime JoinedClubDate
        {
            get
            {
                return ProcessManager.ReadDateTime(this.PersonMemoryAddress + PlayerOffsets.DateJoinedClub);
            }
            set
            {
            }
        }
        public bool DeclaredForNation
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        public sbyte Number
        {
            get
            {
                // The team address is read once and reused, so every comparison below uses the
                // same snapshot even if memory changes during the loop.
                int teamAdd = this.TeamAddress;
                // A team address of zero or less yields -2, the same value returned when neither a
                // relation nor a contract supplies a number.
                if (teamAdd <= 0) return -2;

                if (this.Relations != null && this.RelationsTotal > 0)
                {
                    foreach (var r in this.Relations)
                    {
                        // Only a league-registration relation pointing at the current team counts;
                        // registrations for other teams are passed over.
                        if (r.Type == RelationType.LeagueRegistration && r.ObjectAddress == teamAdd) return (sbyte)r.Value;
                    }
                }

                // Fallback to contract
                if (this.HasLoanContract && !this.LoanContract.IsNull)
                {
                    return this.LoanContract.SquadNumber;
                }
                if (this.HasContract && !this.Contract.IsNull)
                {
                    return this.Contract.SquadNumber;
                }

                return -2;
            }
            set
            {
                // With no team (address zero or below) nothing at all is written, not even to the
                // contracts.
                int teamAdd = this.TeamAddress;
                if (teamAdd <= 0) return;

                // The contracts are updated before the relations, so a number set here reaches the
                // contract even when no registration relation exists.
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
                    // 1. Try exact match on TeamAddress
                    var rel = this.Relations.Find(p => p.ObjectAddress == teamAdd && p.Type == RelationType.LeagueRegistration);
                    if (rel != null)
                    {
                        // The value is stored as a byte, so a negative number wraps: -1 becomes
                        // 255.
                        rel.Value = (byte)value;
                        return;
                    }

                    // 2. If not found, find ANY LeagueRegistration and update its Address + Value
                    rel = this.Relations.Find(p => p.Type == RelationType.LeagueRegistration);
                    // Otherwise the first league registration of any team is taken over: both its
                    // target and its value are rewritten.
                    if (rel != null)
                    {
                        // Only update if it actually looks like a team address (safety check)
                        if (teamAdd > 1000) 
                        {
                            rel.ObjectAddress = teamAdd;
                            rel.Value = (byte)value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends one relation slot to the relation array in memory and returns it, or returns
        /// null when the array is full or no flags can be found to copy.
        /// </summary>
        public Relation AddNewRelation()
        {
            int relationsTotal = this.RelationsTotal;
            // The count byte and capacity byte come from the same header, so a full array (for
            // example 8 of 8) returns null before anything is written.
            if (relationsTotal >= this.MaxRelations) return null;

            int startAddress = this.RelationsAddress;
            // The new slot follows the last used one: with 3 relations it begins at start plus 3
            // times RelationSize.
            int nextAddress = startAddress + RelationOffsets.RelationSize * relationsTotal;

            // Inherit the flags of an existing relation
            int relationFlags = 0;
            Relation existingRel = null;

            // The flags of this record's own first relation are preferred; another player is
            // consulted only when this record has none.
            if (this.Relations.Count > 0 && (existingRel = this.Relations[0]) != null)
            {
                relationFlags = existingRel.Flag;
            }
            else
            {
                // Find another player to copy flags from
                var donor = ObjectManager.Players.Find(p => p.Relations != null && p.Relations.Count > 0);
                if (donor != null && (existingRel = donor.Relations[0]) != null)
                {
                    relationFlags = existingRel.Flag;
                }
            }

            // A flag value of zero means no source was found, and null is returned without
            // touching memory or the count.
            if (relationFlags > 0)
            {
                var newRel = new Relation(nextAddress);
                // The new slot starts as a LikesPerson relation with a zero target; the caller
                // sets the real target on the returned object.
                newRel.Type = RelationType.LikesPerson;
                newRel.ObjectAddress = 0;
                newRel.Flag = relationFlags;

                // Increment the total count so the new relation is included
                this.RelationsTotal++;

                return newRel;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Builds a fresh list on each access, one Relation per counted slot; a count of 100 or
        /// more yields null instead of a list.
        /// </summary>
        public List<Relation> Relations
        {
            get
            {
                int relationTotal = this.RelationsTotal;
                if (relationTotal >= 100) return null;

                int startAddress = this.RelationsAddress;
                var returnList = new List<Relation>();

                for (int idx = 0; idx < relationTotal; idx++)
                {
                    // Entries are 0xC bytes apart, so the entry at index 2 begins 24 bytes after
                    // the array start.
                    returnList.Add(new Relation(startAddress + (idx * 0xC)));
                }
                return returnList;
            }
        }

        /// <summary>
        /// Two pointer steps: the record holds a pointer to a relation header, and that header's
        /// first 32-bit value is the start of the entry array.
        /// </summary>
        private Int32 RelationsAddress
        {
            get
            {
                int base1 = ProcessManager.ReadInt32(this.MemoryAddress + PlayerStaffOffsets.RelationsAddress);
                return ProcessManager.ReadInt32(base1);
            }
        }

        public byte RelationsTotal
        {
            get
            {
                int relationAddress = ProcessManager.ReadInt32(this.MemoryAddress + PlayerStaffOffsets.RelationsAddress);
                // The count is the byte 4 bytes into the relation header, next to the array
                // pointer.
                return ProcessManager.ReadByte(relationAddress + 4);
            }
            set
            {
                int relationAddress = ProcessManager.ReadInt32(this.MemoryAddress + PlayerStaffOffsets.RelationsAddress);
                // Changing the count only changes how many slots Relations and AddNewRelation
                // treat as used; the entries themselves are not cleared or moved.
                ProcessManager.WriteByte(value, relationAddress + 4);
            }
        }

        public byte MaxRelations
        {
            get
            {
                int relationAddress = ProcessManager.ReadInt32(this.MemoryAddress + PlayerStaffOffsets.RelationsAddress);
                // The capacity is the byte right after the count, 5 bytes into the header;
                // AddNewRelation compares the count against it.
                return ProcessManager.ReadByte(relationAddress + 5);
            }
        }

        public long PreferedMoves
        {
            get
            {
                // An offset of zero marks the field as unavailable: the getter then returns -1 and
                // the setter writes nothing.
                if (PlayerStaffOffsets.PreferedMoves == 0) return -1;
                return ProcessManager.ReadInt64(this.MemoryAddress + PlayerStaffOffsets.PreferedMoves);
            }
            set { if (PlayerStaffOffsets.PreferedMoves != 0) ProcessManager.WriteInt64(value, this.MemoryAddress + PlayerStaffOffsets.PreferedMoves); }
        }

        public int TeamAddress
        {
            // This raw address is what Number matches against registration relations; zero or
            // below is treated as having no team.
            get { return ProcessManager.ReadInt32(this.MemoryAddress + PlayerStaffOffsets.TeamAddress); }
            set { ProcessManager.WriteInt32(value, this.MemoryAddress + PlayerStaffOffsets.TeamAddress); }
        }

        protected int NationAddress
        {
            get { return ProcessManager.ReadInt32(this.MemoryAddress + PlayerStaffOffsets.Nationality); }
            set { ProcessManager.WriteInt32(value, this.MemoryAddress + PlayerStaffOffsets.Nationality); }
        }

        public Int16 CA
        {
            // Ability values are read and written as 16-bit integers with no range check on what
            // is written.
            get { return ProcessManager.ReadInt16(this.MemoryAddress + PlayerStaffOffsets.Ca); }
            set { ProcessManager.WriteInt16(value, this.MemoryAddress + PlayerStaffOffsets.Ca); }
        }
        public Int16 PA
        {
            get { return ProcessManager.ReadInt16(this.MemoryAddress + PlayerStaffOffsets.Pa); }
            set { ProcessManager.WriteInt16(value, this.MemoryAddress + PlayerStaffOffsets.Pa); }
        }

        public int Value
        {
            get
            {
                // An offset of -1 marks the field as unavailable, giving -1 on read and no write.
                if (PlayerStaffOffsets.Value == -1) return -1;
                else return CurrencyConverter.ConvertToUsedCurrency(
                                    ProcessManager.ReadInt32(this.MemoryAddress + PlayerStaffOffsets.Value));
            }
            set
            {
                if (PlayerStaffOffsets.Value != -1)
                    ProcessManager.WriteInt32(
                        CurrencyConverter.ConvertToGameCurrency(value), this.MemoryAddress + PlayerStaffOffsets.Value);
            }
        }

        public int AskValue
        {
            get
            {
                // Same scheme as Value: -1 as the offset means unavailable, and CurrencyConverter
                // translates in both directions.
                if (PlayerStaffOffsets.AskValue == -1) return -1;
                else return CurrencyConverter.ConvertToUsedCurrency(
                                    ProcessManager.ReadInt32(this.MemoryAddress + PlayerStaffOffsets.AskValue));
            }
            set
            {
                if (PlayerStaffOffsets.AskValue != -1)
                    ProcessManager.WriteInt32(
                        CurrencyConverter.ConvertToGameCurrency(value), this.MemoryAddress + PlayerStaffOffsets.AskValue);
            }
        }

        public Int16 Fitness
        {
            // Fitness, condition and the next field are 16-bit values; height, weight and morale
            // below are single bytes, so writes wrap at 256.
            get { return ProcessManager.ReadInt16(this.MemoryAddress + PlayerStaffOffsets.Fitness); }
            set { ProcessManager.WriteInt16(value, this.MemoryAddress + PlayerStaffOffsets.Fitness); }
        }
        public Int16 Condition
        {
            get { return ProcessManager.ReadInt16(this.MemoryAddress + PlayerStaffOffsets.Condition); }
            set { ProcessManager.WriteInt16(value, this.MemoryAddress + PlayerStaffOffsets.Condition); }
        }
        public Int16 Jadeness
        {
            get { return ProcessManager.ReadInt16(this.MemoryAddress + PlayerStaffOffsets.Jadeness); }
            set { ProcessManager.WriteInt16(value, this.MemoryAddress + PlayerStaffOffsets.Jadeness); }
        }
        public byte Height
        {
            get { return ProcessManager.ReadByte(this.MemoryAddress + PlayerStaffOffsets.Height); }
            set { ProcessManager.WriteByte(value, this.MemoryAddress + PlayerStaffOffsets.Height); }
        }
        public byte Weight
        {
            get { return ProcessManager.ReadByte(this.MemoryAddress + PlayerStaffOffsets.Weight); }
            set { ProcessManager.WriteByte(value, this.MemoryAddress + PlayerStaffOffsets.Weight); }
        }
        public byte Morale
        {
            get { return ProcessManager.ReadByte(this.MemoryAddress + PlayerStaffOffsets.Morale); }
            set { ProcessManager.WriteByte(value, this.MemoryAddress + PlayerStaffOffsets.Morale); }
        }

        public Int16 WorldReputation
        {
            get { return ProcessManager.ReadInt16(this.MemoryAddress + PlayerStaffOffsets.WorldReputation); }
            set { ProcessManager.WriteInt16(value, this.MemoryAddress + PlayerStaffOffsets.WorldReputation); }
        }
        public Int16 CurrentReputation
        {
            get { return ProcessManager.ReadInt16(this.MemoryAddress + PlayerStaffOffsets.CurrentReputation); }
            set { ProcessManager.WriteInt16(value, this.MemoryAddress + PlayerStaffOffsets.CurrentReputation); }
        }
        public Int16 HomeReputation
        {
            get { return ProcessManager.ReadInt16(this.MemoryAddress + PlayerStaffOffsets.HomeReputation); }
            set { ProcessManager.WriteInt16(value, this.MemoryAddress + PlayerStaffOffsets.HomeReputation); }
        }

        #region Contract
        private int ContractAddress
        {
            // The record holds a pointer to a pointer to the contract; Contract below follows the
            // second step.
            get { return ProcessManager.ReadInt32(this.MemoryAddress + PlayerStaffOffsets.ContractAddress); }
            set { ProcessManager.WriteInt32(value, this.MemoryAddress + PlayerStaffOffsets.ContractAddress); }
        }
        // Due to the complexity of writing a reliable contract, I thought the following props could be
        // useful to check validity before attempting any write on the Contract property
        public bool HasContract
        {
            get
            {
                if (this.Contract.IsNull) return false;
                else return true;
            }
        }
        public bool HasLoanContract
        {
            get
            {
                if (this.LoanContract.IsNull) return false;
                else return true;
            }
        }

        /// <summary>
        /// Never returns null: a stored zero gives a Contract built at -1, and otherwise the
        /// pointer at ContractAddress is dereferenced once more.
        /// </summary>
        public Contract Contract
        {
            get
            {
                int contractAddress = this.ContractAddress;
                if (contractAddress != 0) return new Contract(ProcessManager.ReadInt32(contractAddress));
                else
                {
                    var templContract = new Contract(-1);
                    return templContract;
                }
            }
        }

        public Contract LoanContract
        {
            get
            {
                var templContract = new Contract(-1);
                return templContract;
            }
        }
        #endregion

        #region Staff Attributes
        /// <summary>
        /// A single pointer in the record leads to one block that the goalkeeper, mental, physical,
        /// hidden, technical and position views all read from.
        /// </summary>
        private int AttributesAddress
        {
            get { return ProcessManager.ReadInt32(this.MemoryAddress + PlayerStaffOffsets.AttributesAddress); }
        }
        private int PersonalityAddress
        {
            get { return ProcessManager.ReadInt32(this.MemoryAddress + PlayerStaffOffsets.PersonalityAddress); }
        }

        /// <summary>
        /// Each access builds a new view over the current pointer value, so a moved block is picked
        /// up on the next read.
        /// </summary>
        public GoalKeeperAttributes GoalKeeperAttributes
        {
            get { return new GoalKeeperAttributes(this.AttributesAddress); }
        }
        public MentalAttributes MentalAttributes
        {
            get { return new MentalAttributes(this.AttributesAddress); }
        }
        public PhysicalAttributes PhysicalAttributes
        {
            get
            {
                return new PhysicalAttributes(this.AttributesAddress);
            }
        }
        public HiddenAttributes HiddenAttributes
        {
            get { return new HiddenAttributes(this.AttributesAddress); }
        }
        public TechnicalAttributes TechnicalAttributes
        {
            get
            {
                return new TechnicalAttributes(this.AttributesAddress);
            }
        }

        public Positions Positions
        {
            get
            {
                return new Positions(this.AttributesAddress);
            }
        }

        public NewPositions NewPositions
        {
            get
            {
                return new NewPositions(this.AttributesAddress);
            }
        }

        public PersonalityAttributes PersonalityAttributes
        {
            get { return new PersonalityAttributes(this.PersonalityAddress); }
        }
        #endregion

        /* Staff stuff */
        public ChairmanAttributes ChairmanAttributes
        {
            // Chairman, coaching, staff-mental, non-tactical and tactical views are all built from
            // the same coach attribute pointer.
            get { return new ChairmanAttributes(ProcessManager.ReadInt32(this.MemoryAddress + PlayerStaffOffsets.CoachAttributesAddress)); }
        }
        public CoachingAttributes CoachingAttributes
        {
            get
            {
                return new CoachingAttributes(ProcessManager.ReadInt32(this.MemoryAddress + PlayerStaffOffsets.CoachAttributesAddress));
            }
        }

        public StaffMentalAttributes StaffMentalAttributes
        {
            get { return new StaffMentalAttributes(ProcessManager.ReadInt32(this.MemoryAddress + PlayerStaffOffsets.CoachAttributesAddress)); }
        }

        public PersonalityAttributes StaffPersonality
        {
            // Reads the same pointer as PersonalityAttributes, so both views point at one
            // personality block.
            get { return new PersonalityAttributes(ProcessManager.ReadInt32(this.MemoryAddress + PlayerStaffOffsets.PersonalityAddress)); }
        }
        public NonTacticalAttributes NonTacticalAttributes
        {
            get
            {
                return new NonTacticalAttributes(ProcessManager.ReadInt32(this.MemoryAddress + PlayerStaffOffsets.CoachAttributesAddress));
            }
        }
        public RolesAttributes RolesAttributes
        {
            // Roles use their own pointer, separate from the coach attribute block.
            get { return new RolesAttributes(ProcessManager.ReadInt32(this.MemoryAddress + PlayerStaffOffsets.StaffRolesAddress)); }
        }
        public CoachTacticalAttributes TacticalAttributes
        {
            get { return new CoachTacticalAttributes(ProcessManager.ReadInt32(this.MemoryAddress + PlayerStaffOffsets.CoachAttributesAddress)); }
        }

        /// <summary>
        /// The score is nine times the fitness coaching value plus twice the sum of determination,
        /// motivating and discipline, then graded in steps of 30 from 120 up to 270. For example
        /// fitness 15 and a sum of 45 gives 135 + 90 = 225, which is 5 stars.
        /// </summary>
        public byte Stars_Strength_Aerobics
        {
            get
            {
                // The three staff-mental values are read through three separate views, each built
                // fresh from memory.
                int mentalSum = (int)this.StaffMentalAttributes.Determination + this.StaffMentalAttributes.Motivating + this.StaffMentalAttributes.LevelOfDiscipline;
                int formula = ((this.CoachingAttributes.Fitness * 9) + (mentalSum * 2));
                if (formula >= 270)
                    return 7;
                if (formula >= 240)
                    return 6;
                if (formula >= 210)
                    return 5;
                if (formula >= 180)
                    return 4;
                if (formula >= 150)
                    return 3;
                if (formula >= 120)
                    return 2;
                return 1;
            }
        }
        /// <summary>
        /// Twice the goalkeeper coaching value plus the mental sum, graded in steps of 10 from 40
        /// to 90: goalkeepers 15 and a sum of 45 gives 75, which is 5 stars.
        /// </summary>
        public byte Stars_Goalkeeper
        {
            get
            {
                int mentalSum = (int)this.StaffMentalAttributes.Determination + this.StaffMentalAttributes.Motivating + this.StaffMentalAttributes.LevelOfDiscipline;
                int formula = ((this.CoachingAttributes.Goalkeepers * 2) + mentalSum);
                if (formula >= 90)
                    return 7;
                if (formula >= 80)
                    return 6;
                if (formula >= 70)
                    return 5;
                if (formula >= 60)
                    return 4;
                if (formula >= 50)
                    return 3;
                if (formula >= 40)
                    return 2;
                return 1;
            }
        }

        /// <summary>
        /// Same scale as the goalkeeper rating, using the tactical value: tactical 18 and a sum of
        /// 50 gives 86, which is 6 stars.
        /// </summary>
        public byte Stars_Tactics
        {
            get
            {
                int mentalSum = (int)this.StaffMentalAttributes.Determination + this.StaffMentalAttributes.Motivating + this.StaffMentalAttributes.LevelOfDiscipline;
                int formula = ((this.CoachingAttributes.Tactical * 2) + mentalSum);

                if (formula >= 90)
                    return 7;
                if (formula >= 80)
                    return 6;
                if (formula >= 70)
                    return 5;
                if (formula >= 60)
                    return 4;
                if (formula >= 50)
                    return 3;
                if (formula >= 40)
                    return 2;
                return 1;
            }
        }

        /// <summary>
        /// Technical counts six times, mental three times and the mental sum twice: 15, 12 and 45
        /// give 90 + 36 + 90 = 216, which is 5 stars.
        /// </summary>
        public byte Stars_Ball_Control
        {
            get
            {
                int mentalSum = (int)this.StaffMentalAttributes.Determination + this.StaffMentalAttributes.Motivating + this.StaffMentalAttributes.LevelOfDiscipline;
                int formula = ((this.CoachingAttributes.Technical * 6) + (this.CoachingAttributes.Mental * 3) + (mentalSum * 2));
                if (formula >= 270)
                    return 7;
                if (formula >= 240)
                    return 6;
                if (formula >= 210)
                    return 5;
                if (formula >= 180)
                    return 4;
                if (formula >= 150)
                    return 3;
                if (formula >= 120)
                    return 2;
                return 1;
            }
        }

        /// <summary>
        /// Defending counts eight times, and tactical plus the mental sum count three times, graded
        /// in steps of 40 from 160 to 360: 15, 12 and 45 give 120 + 171 = 291, which is 5 stars.
        /// </summary>
        public byte Stars_Defense
        {
            get
            {
                int mentalSum = (int)this.StaffMentalAttributes.Determination + this.StaffMentalAttributes.Motivating + this.StaffMentalAttributes.LevelOfDiscipline;
                int formula = ((this.CoachingAttributes.Defending * 8) + ((this.CoachingAttributes.Tactical + mentalSum) * 3));
                if (formula >= 360)
                    return 7;
                if (formula >= 320)
                    return 6;
                if (formula >= 280)
                    return 5;
                if (formula >= 240)
                    return 4;
                if (formula >= 200)
                    return 3;
                if (formula >= 160)
                    return 2;
                return 1;
            }
        }

        /// <summary>
        /// Attacking times six, tactical times three and the mental sum times two: 16, 10 and 40
        /// give 96 + 30 + 80 = 206, just under 210, so 4 stars.
        /// </summary>
        public byte Stars_Attack
        {
            get
            {
                int mentalSum = (int)this.StaffMentalAttributes.Determination + this.StaffMentalAttributes.Motivating + this.StaffMentalAttributes.LevelOfDiscipline;
                int formula = ((this.CoachingAttributes.Attacking * 6) + (this.CoachingAttributes.Tactical * 3) + (mentalSum * 2));
                if (formula >= 270)
                    return 7;
                if (formula >= 240)
                    return 6;
                if (formula >= 210)
                    return 5;
                if (formula >= 180)
                    return 4;
                if (formula >= 150)
                    return 3;
                if (formula >= 120)
                    return 2;
                return 1;
            }
        }

        /// <summary>
        /// Technical times six, attacking times three and the mental sum times two: 18, 14 and 48
        /// give 108 + 42 + 96 = 246, which is 6 stars.
        /// </summary>
        public byte Stars_Shooting
        {
            get
            {
                int mentalSum = (int)this.StaffMentalAttributes.Determination + this.StaffMentalAttributes.Motivating + this.StaffMentalAttributes.LevelOfDiscipline;
                int formula = ((this.CoachingAttributes.Technical * 6) + (this.CoachingAttributes.Attacking * 3) + (mentalSum * 2));
                if (formula >= 270)
                    return 7;
                if (formula >= 240)
                    return 6;
                if (formula >= 210)
                    return 5;
                if (formula >= 180)
                    return 4;
                if (formula >= 150)
                    return 3;
                if (formula >= 120)
                    return 2;
                return 1;
            }
        }

        /// <summary>
        /// Attacking, mental and technical are summed and tripled, and the mental sum is doubled:
        /// (14 + 12 + 16) × 3 + 45 × 2 = 216, which is 5 stars. Any score under the lowest
        /// threshold gives 1.
        /// </summary>
        public byte Stars_Set_Pieces
        {
            get
            {
                int mentalSum = (int)this.StaffMentalAttributes.Determination + this.StaffMentalAttributes.Motivating + this.StaffMentalAttributes.LevelOfDiscipline;
                int formula = ((this.CoachingAttributes.Attacking + this.CoachingAttributes.Mental + this.CoachingAttributes.Technical) * 3 + ((mentalSum) * 2));
                if (formula >= 270)
                    return 7;
                if (formula >= 240)
                    return 6;
                if (formula >= 210)
                    return 5;
                if (formula >= 180)
                    return 4;
                if (formula >= 150)
                    return 3;
                if (formula >= 120)
                    return 2;
                return 1;
            }
        }

        public List<Club> InterestedClubs
        {
            get
            {
                var returnList = new List<Club>();
                return returnList;
            }
        }
        public int NumberOfInterestedClubs { get { return 0; } }
        public bool isClubInterested(int cOtherID)
        {
            return false;
        }
    }
}
