/*
 * Staff gives typed access to a staff record at an address in memory read and written through
 * ProcessManager; it keeps no values of its own. Most properties read or write at MemoryAddress
 * plus a StaffOffsets constant, so each access is live and re-reads memory. Linked data such as
 * the contract, teams, relations, knowledge, tendencies and attribute blocks is reached by
 * following stored pointers, and a new wrapper object is built on every get. The star-rating
 * properties turn several coaching and mental attributes into a 1 to 7 rating and write fixed
 * attribute values back. They share attributes, so setting one star rating can change others.
 */
using System;
using System.Collections.Generic;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;
using ZalsaTia;

namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// Builds on Person for name and display members such as FirstName, LastName, Nickname and
    /// DisplayedName, and adds the staff-only fields of the same record.
    /// </summary>
    public class Staff : Person
    {


        /// <summary>
        /// The Person base is given memoryAddress plus StaffOffsets.PersonMemoryAddress, so Person
        /// members read from the person block inside the staff record. This class keeps the staff
        /// record's own base address. For example, with a record at 1000 and a person offset of 40,
        /// Person members use 1040 and Staff members use 1000.
        /// </summary>
        public Staff(int memoryAddress)
            : base(memoryAddress + StaffOffsets.PersonMemoryAddress)
        {
            // The constructor body runs after the base constructor, so this assignment replaces
            // any value the base put in MemoryAddress. Every staff offset below is measured from
            // the staff base, not from the person block.
            this.MemoryAddress = memoryAddress;
        }


        /// <summary>
        /// Returns a string containing all names "Firstname Lastname Nickname" of a staffmember
        /// </summary>
        public string AllNames
        {
            // Joins the three name parts with single spaces and does no trimming, so an empty part
            // leaves an extra space in the result.
            get { return FirstName + " " + LastName + " " + Nickname; }
        }








        #region Team, Loan, and Manager Features


        /// <summary>
        /// Returns the memory address of the staff instance.
        /// </summary>
        public virtual int ManagerAddress {
            // Virtual so subclasses can give a different address. Here it is the staff base from
            // the constructor, not the person-block address passed to Person.
            get { return this.MemoryAddress; }
        }


        /// <summary>
        /// Gets the contract of a staff member.
        /// </summary>
        public Contract Contract
        {
            get
            {
                // The slot at ContractPointer holds a pointer, not the contract itself. Zero means
                // there is nothing to follow.
                int Offset = ProcessManager.ReadInt32(MemoryAddress + StaffOffsets.ContractPointer);
                if (Offset != 0)
                {
                    // Second dereference: the int stored at the pointed-to address is the contract
                    // record's address. Each get repeats both reads and builds a new Contract.
                    int contractAddress = ProcessManager.ReadInt32(Offset + 0);
                    // Falls through to Contract(-1) when the slot is zero, so callers always get
                    // an object rather than null. HasContract and ContractJob test that object
                    // through Contract.IsNull.
                    return new Contract(contractAddress);
                }
                else
                    return new Contract(-1);
            }
        }

        /// <summary>
        /// Gets/sets number of contracts a staff member has.
        /// </summary>
        public byte NumberOfContracts
        {
            get 
            {
                // The count byte sits four bytes after the contract pointer slot, right after the
                // 4-byte pointer. The setter writes it in the same place and does not touch the
                // pointer, so count and pointer can disagree if only one is changed.
                return ProcessManager.ReadByte(MemoryAddress + StaffOffsets.ContractPointer + 4); 
            }
            set 
            {
                ProcessManager.WriteByte(value, MemoryAddress + StaffOffsets.ContractPointer + 4); ;
            }
        }

        /// <summary>
        /// Gets/Sets the pointer containing the address of the club's contract.
        /// </summary>
        public int ContractAddress
        {
            // Raw value of the pointer slot, before the extra dereference done by Contract.
            // Writing it changes what Contract, HasContract and ContractJob see on their next
            // read.
            get { return ProcessManager.ReadInt32(MemoryAddress + StaffOffsets.ContractPointer); }
            set { ProcessManager.WriteInt32(value, MemoryAddress + StaffOffsets.ContractPointer); }
        }


        /// <summary>
        /// Gets/Sets the team a person works for (if any).
        /// </summary>
        public Team Team
        {
            get
            {
                // Zero in this slot means no team and yields null. Otherwise the same slot is read
                // a second time and its value is used as the Team record address.
                int teamAddress = ProcessManager.ReadInt32(MemoryAddress + StaffOffsets.Team);
                return (teamAddress != 0) ? new Team(ProcessManager.ReadInt32(MemoryAddress + StaffOffsets.Team)) : null;
            }
            set
            {
                // Setting null writes zero, which the getter turns back into null, so null
                // round-trips. A non-null team stores its MemoryAddress directly as the pointer.
                if (value != null)
                {
                    ProcessManager.WriteInt32(value.MemoryAddress, MemoryAddress + StaffOffsets.Team);
                }
                else
                {
                    ProcessManager.WriteInt32(0, MemoryAddress + StaffOffsets.Team);

                }
            }
        }

        /// <summary>
        /// Gets/Sets the national team a person works for (if any).
        /// </summary>
        public Team NationalTeam
        {
            get
            {
                // Same layout and null rule as Team, but at the NationalTeam offset. The second
                // read of the slot supplies the Team address.
                int teamAddress = ProcessManager.ReadInt32(MemoryAddress + StaffOffsets.NationalTeam);
                return (teamAddress != 0) ? new Team(ProcessManager.ReadInt32(MemoryAddress + StaffOffsets.NationalTeam)) : null;
            }
            set
            {
                if (value != null)
                {
                    // Stores the national team's record address; null is written as zero below so
                    // the getter reports no national team.
                    ProcessManager.WriteInt32(value.MemoryAddress, MemoryAddress + StaffOffsets.NationalTeam);
                }
                else
                {
                    // A zero Int32 is written in the same way Team's setter writes the literal 0.
                    Int32 i = 0;
                    ProcessManager.WriteInt32(i, MemoryAddress + StaffOffsets.NationalTeam);
                }
            }
        }

        /// <summary>
        /// Gets/Sets a person's job.
        /// </summary>
        public JobType Job
        {
            get
            {
                // One byte is cast to JobType. A cast to an enum accepts any byte, so values with
                // no named member still come through, and TeamJob has to handle them.
                return (JobType)ProcessManager.ReadByte(MemoryAddress + StaffOffsets.JobType);
            }
            set
            {
                // Only the low byte of the enum value is stored, because the field is a single
                // byte.
                ProcessManager.WriteByte((byte)value, MemoryAddress + StaffOffsets.JobType);
            }
        }

        /// <summary>
        /// Returns a string of the team job of the staff.
        /// </summary>
        public string TeamJob
        {
            get
            {
                // For a value with no named member, the enum's ToString gives its number, for
                // example "250". The TryParse below uses that to tell named jobs from unnamed
                // ones.
                string s = Job.ToString();
                int n;
                // When isNumeric is true the job byte has no name in JobType, so a generic
                // language key is used instead of a per-job one.
                bool isNumeric = int.TryParse(s, out n);

                // A named job builds a key such as "/MainWindow/JobType/<Name>/@Name". An unnamed
                // one uses the key with "J" in place of the name. Either way, the second argument
                // pairs the marker text with the raw job string.
                if (!isNumeric) s = NORVATEC_Core.Managers.LanguageManager.getString("/MainWindow/JobType/" + s + "/@Name", "BAD_LANG_FILE->" + s);
                else s = NORVATEC_Core.Managers.LanguageManager.getString("/MainWindow/JobType/J/@Name", "BAD_LANG_FILE->" + s);

                return s;
            }
        }

        /// <summary>
        /// Returns a string of the contract job of the staff.
        /// </summary>
        public string ContractJob
        {
            get
            {
                // Without a contract the team job label from TeamJob is shown; otherwise the text
                // comes from the contract's own Job. HasContract and Contract each read memory and
                // build their own Contract object.
                if (HasContract == false) return TeamJob;
                else return Contract.Job;
            }
        }

        /// <summary>
        /// Gets/Sets a person's national job.
        /// </summary>
        public JobType NationJob
        {
            get
            {
                // Separate one-byte job field for the national team role, cast to JobType with the
                // same acceptance of unnamed values as Job.
                return (JobType)ProcessManager.ReadByte(MemoryAddress + StaffOffsets.NationJobType);
            }
            set
            {
                // Writes only the national job byte; the club job in Job is unaffected.
                ProcessManager.WriteByte((byte)value, MemoryAddress + StaffOffsets.NationJobType);
            }
        }

        /// <summary>
        /// Gets a string with the occupation.
        /// </summary>
        public string NationalTeamJob
        {
            get
            {
                // Unlike TeamJob, no numeric check is made here. An unnamed value builds a key
                // from its digits, such as "/MainWindow/JobType/250/@Name".
                string s = NationJob.ToString();
                return NORVATEC_Core.Managers.LanguageManager.getString("/MainWindow/JobType/" + s + "/@Name", "BAD_LANG_FILE->" + s);
            }
        }

        /// <summary>
        /// Has Contract?
        /// </summary>
        public virtual bool HasContract
        {
            // True when the Contract wrapper does not report IsNull. That wrapper is built fresh,
            // so each call repeats the pointer reads done by Contract.
            get { if (Contract.IsNull == false) return true; else return false; }
        }


        #endregion

        #region Attributes

        /// <summary>
        /// Gets/Sets the current ability rating.
        /// </summary>
        public virtual int CA
        {
            // A 16-bit value is read and widened to int for callers. The setter hands the int back
            // to WriteInt16 at the same offset.
            get { return (int)ProcessManager.ReadInt16(MemoryAddress + StaffOffsets.CurrentCoachingAbility); }
            set { ProcessManager.WriteInt16(value, MemoryAddress + StaffOffsets.CurrentCoachingAbility); }
        }

        /// <summary>
        /// Gets/Sets the potential ability rating.
        /// </summary>
        public virtual int PA
        {
            // Same 16-bit layout as CA, at the potential-ability offset.
            get { return (int)ProcessManager.ReadInt16(MemoryAddress + StaffOffsets.PotentialCoachingAbility); }
            set { ProcessManager.WriteInt16(value, MemoryAddress + StaffOffsets.PotentialCoachingAbility); }
        }

        /// <summary>
        /// Gets/Sets the reputation of the person.
        /// </summary>
        public virtual Int16 WorldReputation
        {
            // The three reputation fields are 16-bit. The setters widen the Int16 to int only
            // because WriteInt16 takes an int here, as in CA.
            get { return ProcessManager.ReadInt16(MemoryAddress + StaffOffsets.WorldReputation); }
            set { ProcessManager.WriteInt16((int)value, MemoryAddress + StaffOffsets.WorldReputation); }
        }

        /// <summary>
        /// Gets/Sets the current reputation of the person.
        /// </summary>
        public virtual Int16 CurrentReputation
        {
            // Current reputation: same 16-bit read and write pattern at its own offset.
            get { return ProcessManager.ReadInt16(MemoryAddress + StaffOffsets.CurrentReputation); }
            set { ProcessManager.WriteInt16((int)value, MemoryAddress + StaffOffsets.CurrentReputation); }
        }

        /// <summary>
        /// Gets/Sets the home reputation of the person.
        /// </summary>
        public virtual Int16 HomeReputation
        {
            // Home reputation: same 16-bit read and write pattern at its own offset.
            get { return ProcessManager.ReadInt16(MemoryAddress + StaffOffsets.HomeReputation); }
            set { ProcessManager.WriteInt16((int)value, MemoryAddress + StaffOffsets.HomeReputation); }
        }


        /// <summary>
        /// Returns a chairmans skills
        /// </summary>
        public ChairmanAttributes ChairmanAttributes
        {
            get
            {
                // Follows the pointer at SkillsAdress. CoachingAttributes, StaffMentalAttributes,
                // NonTacticalAttributes and TacticalAttributes read the same pointer, so all five
                // wrap the same skills block with different views.
                return new ChairmanAttributes(ProcessManager.ReadInt32(MemoryAddress + StaffOffsets.SkillsAdress));
            }
        }

        /// <summary>
        /// Returns a coaching influences skills.
        /// </summary>
        public virtual CoachingAttributes CoachingAttributes
        {
            get
            {
                // Virtual so subclasses can supply their own coaching view. The star ratings below
                // read and write through this property, and each access re-reads the pointer and
                // builds a new wrapper.
                return new CoachingAttributes(ProcessManager.ReadInt32(MemoryAddress + StaffOffsets.SkillsAdress));
            }
        }

        /// <summary>
        /// Returns the person's mental attributes.
        /// </summary>
        public StaffMentalAttributes StaffMentalAttributes
        {
            get
            {
                // Mental view of the shared skills block. Determination, Motivating and
                // LevelOfDiscipline from here feed every star rating below.
                return new StaffMentalAttributes(ProcessManager.ReadInt32(MemoryAddress + StaffOffsets.SkillsAdress));
            }
        }

        /// <summary>
        /// Gets the personality attributes,
        /// </summary>
        public PersonalityAttributes StaffPersonality
        {
            get
            {
                // Personality uses its own pointer slot, not the shared skills pointer.
                return new PersonalityAttributes(ProcessManager.ReadInt32(MemoryAddress + StaffOffsets.PersonalityAttributes));
            }
        }

        /// <summary>
        /// Returns the person's non tactical attributes.
        /// </summary>
        public NonTacticalAttributes NonTacticalAttributes
        {
            get
            {
                // Another view of the block behind SkillsAdress, the same pointer used by the
                // coaching and mental views.
                return new NonTacticalAttributes(ProcessManager.ReadInt32(MemoryAddress + StaffOffsets.SkillsAdress));
            }
        }

        /// <summary>
        /// Gets the staff member's role attributes or ability to assess abilities, if any.
        /// </summary>
        public RolesAttributes RolesAttributes
        {
            get
            {
                // Role attributes come from a separate pointer at StaffRolesAddress, not from the
                // skills block.
                return new RolesAttributes(ProcessManager.ReadInt32(MemoryAddress + StaffOffsets.StaffRolesAddress));
            }
        }

        /// <summary>
        /// Returns the person's tactical attributes
        /// </summary>
        public CoachTacticalAttributes TacticalAttributes
        {
            get
            {
                // Tactical coaching view, again built on the SkillsAdress pointer.
                return new CoachTacticalAttributes(ProcessManager.ReadInt32(MemoryAddress + StaffOffsets.SkillsAdress));
            }
        }

        #endregion

        #region Relations

        private int RelationsAddress
        {
            // Two dereferences. The slot at RelationsAddress points to a header, and the header's
            // first int is the start of the relation array. The header also holds the count at +4
            // and the capacity at +5, read below.
            get { int tempAddress = ProcessManager.ReadInt32(MemoryAddress + StaffOffsets.RelationsAddress); return ProcessManager.ReadInt32(tempAddress); }
        }
        /// <summary>
        /// Gets/Sets a staff's number of relations.
        /// </summary>
        public byte RelationsTotal
        {
            // The count byte sits at header+4. The setter writes the same byte without resizing
            // anything, so only the count changes.
            get { int tempAddress = ProcessManager.ReadInt32(MemoryAddress + StaffOffsets.RelationsAddress); return ProcessManager.ReadByte(tempAddress + 4); }
            set { int tempAddress = ProcessManager.ReadInt32(MemoryAddress + StaffOffsets.RelationsAddress); ProcessManager.WriteByte(value, tempAddress + 4); }
        }

        /// <summary>
        /// Returns the number of max relations allowed.
        /// </summary>
        public byte MaxRelations
        {
            // Capacity byte at header+5, next to the count. AddNewRelation will not add beyond
            // this.
            get { int tempAddress = ProcessManager.ReadInt32(MemoryAddress + StaffOffsets.RelationsAddress); return ProcessManager.ReadByte(tempAddress + 5);  }
        }

        /// <summary>
        /// Adds a new relation to player's personality
        /// </summary>
        public virtual Relation AddNewRelation()
        {
            // The count is read once up front so the slot index and the capacity check use the
            // same value.
            int relationsTotal = RelationsTotal;
            // Only existing capacity is used; nothing is allocated. With a count of 3 and a
            // capacity of 10, slot 3 is filled; with a count of 10 and a capacity of 10, null is
            // returned.
            if (relationsTotal < MaxRelations)
            {
                // The local name shadows the property, so this.RelationsAddress is needed to reach
                // the two-step pointer read.
                int RelationsAddress = this.RelationsAddress;
                // Slot address is array start plus record size times the current count. For
                // example, with a size of 12 and a count of 3, the new record starts 36 bytes in.
                int realAddress = RelationsAddress + ZalsaTia.Offsets.RelationOffsets.RelationSize * relationsTotal;
                Relation retVal = new Relation(realAddress);

                // The new slot is overwritten with a default type and a zero object address before
                // it is counted, so old data in that slot is not exposed as a relation.
                retVal.Type = RelationType.LikesPerson;
                retVal.ObjectAddress = 0;

                // The increment runs the getter and then the setter, so the count is read again
                // and written back one higher. It comes last, so the entry is filled before it is
                // counted.
                RelationsTotal++;
                
                return retVal;
            }
            else
            {
                // Returned when the list is full; callers must check for null before using the
                // result.
                return null;
            }
        }

        /// <summary>
        /// Gets player's relations.
        /// </summary>
        public virtual List<Relation> Relations
        {
            get
            {

                // A count of 100 or more returns null instead of a list, which limits how many
                // records are built from one count byte.
                int TotalRelations = RelationsTotal;
                // A count of zero passes this check and gives an empty list, not null.
                if (TotalRelations < 100)
                {
                    int ra = this.RelationsAddress;
                    List<Relation> tempList = new List<Relation>();
                    for (int i = 0; i < TotalRelations; i++)
                    {
                        // Relations are stored inline at a 12-byte stride from the array start.
                        // For example, entry 2 begins at ra + 24.
                        tempList.Add(new Relation(ra + 12 * i));
                    }
                    return tempList;
                }
                else
                    return null;
            }
        }

        #endregion

        #region Knowledge

        /// <summary>
        /// Gets player's knowledge of other staff members.
        /// </summary>
        public virtual byte KnowledgeTotal
        {
            get
            {
                // Follows the knowledge pointer, then reads the count byte at the
                // StaffOffsets.KnowledgeTotal offset from the address it points to.
                int address = ProcessManager.ReadInt32(MemoryAddress + StaffOffsets.KnowledgeAddress);
                // A byte count, so it ranges from 0 to 255. The Knowledge list treats 100 or more
                // as giving no list.
                return ProcessManager.ReadByte(address + StaffOffsets.KnowledgeTotal);
            }
        }
        /// <summary>
        /// Gets staff's knowledge address
        /// </summary>
        public virtual int KnowledgeAddress
        {
            // The raw pointer value stored at the knowledge slot, without a further dereference.
            get { return ProcessManager.ReadInt32(MemoryAddress + StaffOffsets.KnowledgeAddress); }
        }

        /// <summary>
        /// Gets player's knowledge of other staff members.
        /// </summary>
        public virtual List<Knowledge> Knowledge
        {
            get
            {
                // Counts of 100 or more return null, as in Relations. Zero yields an empty list.
                int KnowTotal = KnowledgeTotal;
                if (KnowTotal < 100)
                {
                    // The int read at KnowledgeAddress + 4 - StaffOffsets.KnowledgeTotal is taken
                    // as the start of the entry array. That address is formed from the pointer and
                    // both offsets exactly as written.
                    int address = ProcessManager.ReadInt32(KnowledgeAddress + 4 - StaffOffsets.KnowledgeTotal);
                    List<Knowledge> tempList = new List<Knowledge>();
                    for (int i = 0; i < KnowTotal; i++)
                    {
                        // Unlike relations, each entry is a 4-byte pointer. Entry i is read at
                        // address + 4*i, and the value found there becomes the Knowledge record's
                        // address.
                        tempList.Add(new Knowledge(ProcessManager.ReadInt32(address+ 4 * i)));
                    }
                    return tempList;
                }
                else
                    return null;
            }
        }
        #endregion

        #region Overloads
        /// <summary>
        /// Overriden ToString()
        /// </summary>
        /// <returns>Returns the displayed name of the person.</returns>
        public override string ToString()
        {
            // Display uses Person's DisplayedName, read from the person block the base was given.
            return DisplayedName;
        }
        #endregion




        #region FIFA Stars Setter..........................................
        /// <summary>
        /// Gets/Sets the staff member's fitness, leadership, determination, motivating, and discipling based of off fifa's team attributes
        /// </summary>
        public byte Stars_Strength_Aerobics
        {
            get
            {
                // Each use of StaffMentalAttributes or CoachingAttributes builds a fresh wrapper,
                // so one getter call follows the skills pointer several times.
                int MentalSum = StaffMentalAttributes.Determination + StaffMentalAttributes.Motivating + StaffMentalAttributes.LevelOfDiscipline;
                // Fitness weighs 9 and each mental attribute 2, a total weight of 15. For example,
                // Fitness 15 with mental values 10, 12 and 8 gives 135 + 60 = 195, which is 4
                // stars.
                int Sum = CoachingAttributes.Fitness * 9 + MentalSum * 2;

                // The thresholds are the total weight 15 times 18, 16, 14, 12, 10 and 8. Star 2 to
                // 6 thresholds match the value the setter writes for that star. Star 7 is reached
                // at an average of 18, while the setter writes 20 (sum 300).
                if (Sum >= 270) return 7;
                else if (Sum >= 240) return 6;
                else if (Sum >= 210) return 5;
                else if (Sum >= 180) return 4;
                else if (Sum >= 150) return 3;
                else if (Sum >= 120) return 2;
                else return 1;
            }

            // The setter writes the same value to all four contributing attributes, so it replaces
            // any spread between them. The getter returns the set star again: for example, setting
            // 4 writes 12s, giving 108 + 72 = 180, which is 4.
            set
            {
                // Nothing is written when ObjectManager.Gamers holds an entry with this same
                // MemoryAddress; the setter only changes staff not found there.
                if (ZalsaTia.DataManagment.ObjectManager.Gamers.Find(M => M.MemoryAddress == MemoryAddress) == null)
                {
                    // Only 1 to 7 are handled. Any other byte matches no case and leaves every
                    // attribute unchanged.
                    switch (value)
                    {
                        // The mental trio written here is shared with every other star rating, so
                        // setting this one also moves Goalkeeper, Tactics and the rest.
                        case 7:
                            {
                                CoachingAttributes.Fitness = 20;
                                StaffMentalAttributes.Determination = 20;
                                StaffMentalAttributes.Motivating = 20;
                                StaffMentalAttributes.LevelOfDiscipline = 20;
                                break;
                            }
                        case 6:
                            {
                                CoachingAttributes.Fitness = 16;
                                StaffMentalAttributes.Determination = 16;
                                StaffMentalAttributes.Motivating = 16;
                                StaffMentalAttributes.LevelOfDiscipline = 16;
                                break;
                            }
                        case 5:
                            {
                                CoachingAttributes.Fitness = 14;
                                StaffMentalAttributes.Determination = 14;
                                StaffMentalAttributes.Motivating = 14;
                                StaffMentalAttributes.LevelOfDiscipline = 14;
                                break;
                            }
                        case 4:
                            {
                                CoachingAttributes.Fitness = 12;
                                StaffMentalAttributes.Determination = 12;
                                StaffMentalAttributes.Motivating = 12;
                                StaffMentalAttributes.LevelOfDiscipline = 12;
                                break;
                            }
                        case 3:
                            {
                                CoachingAttributes.Fitness = 10;
                                StaffMentalAttributes.Determination = 10;
                                StaffMentalAttributes.Motivating = 10;
                                StaffMentalAttributes.LevelOfDiscipline = 10;
                                break;
                            }
                        case 2:
                            {
                                CoachingAttributes.Fitness = 8;
                                StaffMentalAttributes.Determination = 8;
                                StaffMentalAttributes.Motivating = 8;
                                StaffMentalAttributes.LevelOfDiscipline = 8;
                                break;
                            }
                        case 1:
                            {
                                CoachingAttributes.Fitness = 6;
                                StaffMentalAttributes.Determination = 6;
                                StaffMentalAttributes.Motivating = 6;
                                StaffMentalAttributes.LevelOfDiscipline = 6;
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Gets/Sets the staff member's capability of becoming an effective gk/analysing opponents who perform set pieces based of off fifa's team attributes
        /// </summary>
        public byte Stars_Goalkeeper
        {
            get
            {
                // Uses the same three mental attributes as every other rating here.
                int MentalSum = StaffMentalAttributes.Determination + StaffMentalAttributes.Motivating + StaffMentalAttributes.LevelOfDiscipline;
                // Goalkeepers weighs 2 and each mental attribute 1, a total weight of 5. For
                // example, Goalkeepers 14 with mental values 10, 10 and 10 gives 28 + 30 = 58,
                // which is 3 stars.
                int Sum = CoachingAttributes.Goalkeepers * 2 + MentalSum;

                // The thresholds are 5 times 18, 16, 14, 12, 10 and 8. Writing 16 everywhere gives
                // 32 + 48 = 80, which is 6 stars, so the setter's values read back as the star
                // that was set.
                if (Sum >= 90) return 7;
                else if (Sum >= 80) return 6;
                else if (Sum >= 70) return 5;
                else if (Sum >= 60) return 4;
                else if (Sum >= 50) return 3;
                else if (Sum >= 40) return 2;
                else return 1;
            }

            set
            {
                // As in the other star setters, nothing is written for staff found in
                // ObjectManager.Gamers, and values outside 1 to 7 change nothing.
                if (ZalsaTia.DataManagment.ObjectManager.Gamers.Find(M => M.MemoryAddress == MemoryAddress) == null)
                {
                    switch (value)
                    {
                        case 7:
                            {
                                CoachingAttributes.Goalkeepers = 20;
                                StaffMentalAttributes.Determination = 20;
                                StaffMentalAttributes.Motivating = 20;
                                StaffMentalAttributes.LevelOfDiscipline = 20;
                                break;
                            }
                        case 6:
                            {
                                CoachingAttributes.Goalkeepers = 16;
                                StaffMentalAttributes.Determination = 16;
                                StaffMentalAttributes.Motivating = 16;
                                StaffMentalAttributes.LevelOfDiscipline = 16;
                                break;
                            }
                        case 5:
                            {
                                CoachingAttributes.Goalkeepers = 14;
                                StaffMentalAttributes.Determination = 14;
                                StaffMentalAttributes.Motivating = 14;
                                StaffMentalAttributes.LevelOfDiscipline = 14;
                                break;
                            }
                        case 4:
                            {
                                CoachingAttributes.Goalkeepers = 12;
                                StaffMentalAttributes.Determination = 12;
                                StaffMentalAttributes.Motivating = 12;
                                StaffMentalAttributes.LevelOfDiscipline = 12;
                                break;
                            }
                        case 3:
                            {
                                CoachingAttributes.Goalkeepers = 10;
                                StaffMentalAttributes.Determination = 10;
                                StaffMentalAttributes.Motivating = 10;
                                StaffMentalAttributes.LevelOfDiscipline = 10;
                                break;
                            }
                        case 2:
                            {
                                CoachingAttributes.Goalkeepers = 8;
                                StaffMentalAttributes.Determination = 8;
                                StaffMentalAttributes.Motivating = 8;
                                StaffMentalAttributes.LevelOfDiscipline = 8;
                                break;
                            }
                        case 1:
                            {
                                CoachingAttributes.Goalkeepers = 6;
                                StaffMentalAttributes.Determination = 6;
                                StaffMentalAttributes.Motivating = 6;
                                StaffMentalAttributes.LevelOfDiscipline = 6;
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Gets/Sets the staff member's tactical coaching, determination, motivating, and discipline based of off fifa's team attributes
        /// </summary>
        public byte Stars_Tactics
        {
            get
            {
                // Same mental trio, so setting another star rating changes this result as well.
                int MentalSum = StaffMentalAttributes.Determination + StaffMentalAttributes.Motivating + StaffMentalAttributes.LevelOfDiscipline;
                // Same 2-to-1 weighting and thresholds as Stars_Goalkeeper, with Tactical in place
                // of Goalkeepers. Tactical 20 with all mental values at 20 gives 100, which is 7
                // stars.
                int Sum = CoachingAttributes.Tactical * 2 + MentalSum;

                if (Sum >= 90) return 7;
                else if (Sum >= 80) return 6;
                else if (Sum >= 70) return 5;
                else if (Sum >= 60) return 4;
                else if (Sum >= 50) return 3;
                else if (Sum >= 40) return 2;
                else return 1;
            }

            set
            {
                // Tactical is also written by Stars_Defense and Stars_Attack, so those setters
                // change this rating too.
                if (ZalsaTia.DataManagment.ObjectManager.Gamers.Find(M => M.MemoryAddress == MemoryAddress) == null)
                {
                    switch (value)
                    {
                        // Star 7 writes 20 to Tactical and the mental trio: 40 + 60 = 100, at or
                        // above 90, so the getter reports 7.
                        case 7:
                            {
                                CoachingAttributes.Tactical = 20;
                                StaffMentalAttributes.Determination = 20;
                                StaffMentalAttributes.Motivating = 20;
                                StaffMentalAttributes.LevelOfDiscipline = 20;
                                break;
                            }
                        case 6:
                            {
                                CoachingAttributes.Tactical = 16;
                                StaffMentalAttributes.Determination = 16;
                                StaffMentalAttributes.Motivating = 16;
                                StaffMentalAttributes.LevelOfDiscipline = 16;
                                break;
                            }
                        case 5:
                            {
                                CoachingAttributes.Tactical = 14;
                                StaffMentalAttributes.Determination = 14;
                                StaffMentalAttributes.Motivating = 14;
                                StaffMentalAttributes.LevelOfDiscipline = 14;
                                break;
                            }
                        case 4:
                            {
                                CoachingAttributes.Tactical = 12;
                                StaffMentalAttributes.Determination = 12;
                                StaffMentalAttributes.Motivating = 12;
                                StaffMentalAttributes.LevelOfDiscipline = 12;
                                break;
                            }
                        case 3:
                            {
                                CoachingAttributes.Tactical = 10;
                                StaffMentalAttributes.Determination = 10;
                                StaffMentalAttributes.Motivating = 10;
                                StaffMentalAttributes.LevelOfDiscipline = 10;
                                break;
                            }
                        case 2:
                            {
                                CoachingAttributes.Tactical = 8;
                                StaffMentalAttributes.Determination = 8;
                                StaffMentalAttributes.Motivating = 8;
                                StaffMentalAttributes.LevelOfDiscipline = 8;
                                break;
                            }
                        case 1:
                            {
                                CoachingAttributes.Tactical = 6;
                                StaffMentalAttributes.Determination = 6;
                                StaffMentalAttributes.Motivating = 6;
                                StaffMentalAttributes.LevelOfDiscipline = 6;
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Gets/Sets the staff member's ball control and awareness based of off fifa's team attributes
        /// </summary>
        public byte Stars_Ball_Control
        {
            get
            {
                // Uses the shared mental trio again.
                int MentalSum = StaffMentalAttributes.Determination + StaffMentalAttributes.Motivating + StaffMentalAttributes.LevelOfDiscipline;
                // Technical weighs 6, Mental 3 and each mental attribute 2, a total weight of 15.
                // Technical 12, Mental 10 and a mental sum of 36 gives 72 + 30 + 72 = 174, just
                // under 180, so 3 stars.
                int Sum = CoachingAttributes.Technical * 6 + CoachingAttributes.Mental * 3 + MentalSum * 2;

                if (Sum >= 270) return 7;
                else if (Sum >= 240) return 6;
                else if (Sum >= 210) return 5;
                else if (Sum >= 180) return 4;
                else if (Sum >= 150) return 3;
                else if (Sum >= 120) return 2;
                else return 1;
            }

            set
            {
                // Writes Technical and Mental along with the trio. Technical is shared with
                // Shooting and Set Pieces, and Mental with Set Pieces.
                if (ZalsaTia.DataManagment.ObjectManager.Gamers.Find(M => M.MemoryAddress == MemoryAddress) == null)
                {
                    switch (value)
                    {
                        // Star 7 writes 20 to all five attributes: 120 + 60 + 120 = 300, at or
                        // above 270.
                        case 7:
                            {
                                CoachingAttributes.Technical = 20;
                                CoachingAttributes.Mental = 20;
                                StaffMentalAttributes.Determination = 20;
                                StaffMentalAttributes.Motivating = 20;
                                StaffMentalAttributes.LevelOfDiscipline = 20;
                                break;
                            }
                        case 6:
                            {
                                CoachingAttributes.Technical = 16;
                                CoachingAttributes.Mental = 16;
                                StaffMentalAttributes.Determination = 16;
                                StaffMentalAttributes.Motivating = 16;
                                StaffMentalAttributes.LevelOfDiscipline = 16;
                                break;
                            }
                        case 5:
                            {
                                CoachingAttributes.Technical = 14;
                                CoachingAttributes.Mental = 14;
                                StaffMentalAttributes.Determination = 14;
                                StaffMentalAttributes.Motivating = 14;
                                StaffMentalAttributes.LevelOfDiscipline = 14;
                                break;
                            }
                        case 4:
                            {
                                CoachingAttributes.Technical = 12;
                                CoachingAttributes.Mental = 12;
                                StaffMentalAttributes.Determination = 12;
                                StaffMentalAttributes.Motivating = 12;
                                StaffMentalAttributes.LevelOfDiscipline = 12;
                                break;
                            }
                        case 3:
                            {
                                CoachingAttributes.Technical = 10;
                                CoachingAttributes.Mental = 10;
                                StaffMentalAttributes.Determination = 10;
                                StaffMentalAttributes.Motivating = 10;
                                StaffMentalAttributes.LevelOfDiscipline = 10;
                                break;
                            }
                        case 2:
                            {
                                CoachingAttributes.Technical = 8;
                                CoachingAttributes.Mental = 8;
                                StaffMentalAttributes.Determination = 8;
                                StaffMentalAttributes.Motivating = 8;
                                StaffMentalAttributes.LevelOfDiscipline = 8;
                                break;
                            }
                        case 1:
                            {
                                CoachingAttributes.Technical = 6;
                                CoachingAttributes.Mental = 6;
                                StaffMentalAttributes.Determination = 6;
                                StaffMentalAttributes.Motivating = 6;
                                StaffMentalAttributes.LevelOfDiscipline = 6;
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Gets/Sets the staff member's ability to teach and coach the club's defence based of off fifa's team attributes
        /// </summary>
        public byte Stars_Defense
        {
            get
            {
                // Uses the shared mental trio again.
                int MentalSum = StaffMentalAttributes.Determination + StaffMentalAttributes.Motivating + StaffMentalAttributes.LevelOfDiscipline;
                // Defending weighs 8, and Tactical plus the mental trio weigh 3 each, a total
                // weight of 20. Defending 10, Tactical 12 and a mental sum of 30 gives 80 + 126 =
                // 206, which is 3 stars.
                int Sum = CoachingAttributes.Defending * 8 + (CoachingAttributes.Tactical + MentalSum) * 3;

                // The thresholds are 20 times 18, 16, 14, 12, 10 and 8, on a different scale from
                // the 15-weight ratings. Writing 14 everywhere gives 280, which is exactly 5
                // stars.
                if (Sum >= 360) return 7;
                else if (Sum >= 320) return 6;
                else if (Sum >= 280) return 5;
                else if (Sum >= 240) return 4;
                else if (Sum >= 200) return 3;
                else if (Sum >= 160) return 2;
                else return 1;
            }

            set
            {
                // Writes Tactical as well as Defending, so Stars_Tactics and Stars_Attack move
                // with this setter.
                if (ZalsaTia.DataManagment.ObjectManager.Gamers.Find(M => M.MemoryAddress == MemoryAddress) == null)
                {
                    switch (value)
                    {
                        // Star 7 writes 20 throughout: 160 + 240 = 400, at or above 360.
                        case 7:
                            {
                                CoachingAttributes.Defending = 20;
                                CoachingAttributes.Tactical = 20;
                                StaffMentalAttributes.Determination = 20;
                                StaffMentalAttributes.Motivating = 20;
                                StaffMentalAttributes.LevelOfDiscipline = 20;
                                break;
                            }
                        case 6:
                            {
                                CoachingAttributes.Defending = 16;
                                CoachingAttributes.Tactical = 16;
                                StaffMentalAttributes.Determination = 16;
                                StaffMentalAttributes.Motivating = 16;
                                StaffMentalAttributes.LevelOfDiscipline = 16;
                                break;
                            }
                        case 5:
                            {
                                CoachingAttributes.Defending = 14;
                                CoachingAttributes.Tactical = 14;
                                StaffMentalAttributes.Determination = 14;
                                StaffMentalAttributes.Motivating = 14;
                                StaffMentalAttributes.LevelOfDiscipline = 14;
                                break;
                            }
                        case 4:
                            {
                                CoachingAttributes.Defending = 12;
                                CoachingAttributes.Tactical = 12;
                                StaffMentalAttributes.Determination = 12;
                                StaffMentalAttributes.Motivating = 12;
                                StaffMentalAttributes.LevelOfDiscipline = 12;
                                break;
                            }
                        case 3:
                            {
                                CoachingAttributes.Defending = 10;
                                CoachingAttributes.Tactical = 10;
                                StaffMentalAttributes.Determination = 10;
                                StaffMentalAttributes.Motivating = 10;
                                StaffMentalAttributes.LevelOfDiscipline = 10;
                                break;
                            }
                        case 2:
                            {
                                CoachingAttributes.Defending = 8;
                                CoachingAttributes.Tactical = 8;
                                StaffMentalAttributes.Determination = 8;
                                StaffMentalAttributes.Motivating = 8;
                                StaffMentalAttributes.LevelOfDiscipline = 8;
                                break;
                            }
                        case 1:
                            {
                                CoachingAttributes.Defending = 6;
                                CoachingAttributes.Tactical = 6;
                                StaffMentalAttributes.Determination = 6;
                                StaffMentalAttributes.Motivating = 6;
                                StaffMentalAttributes.LevelOfDiscipline = 6;
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Gets/Sets the staff member's ability to coach the club's offence and teach them to be creative or not based of off fifa's team attributes
        /// </summary>
        public byte Stars_Attack
        {
            get
            {
                // Uses the shared mental trio again.
                int MentalSum = StaffMentalAttributes.Determination + StaffMentalAttributes.Motivating + StaffMentalAttributes.LevelOfDiscipline;
                // Attacking weighs 6, Tactical 3 and each mental attribute 2, a total weight of 15
                // on the same thresholds as Stars_Strength_Aerobics. All values at 16 give 96 + 48
                // + 96 = 240, which is 6 stars.
                int Sum = CoachingAttributes.Attacking * 6 + CoachingAttributes.Tactical * 3 + MentalSum * 2;

                if (Sum >= 270) return 7;
                else if (Sum >= 240) return 6;
                else if (Sum >= 210) return 5;
                else if (Sum >= 180) return 4;
                else if (Sum >= 150) return 3;
                else if (Sum >= 120) return 2;
                else return 1;
            }

            set
            {
                // Attacking is shared with Shooting and Set Pieces, and Tactical with Tactics and
                // Defense, so this setter changes all of those ratings too.
                if (ZalsaTia.DataManagment.ObjectManager.Gamers.Find(M => M.MemoryAddress == MemoryAddress) == null)
                {
                    switch (value)
                    {
                        // Star 7 writes 20 throughout: 120 + 60 + 120 = 300, at or above 270.
                        case 7:
                            {
                                CoachingAttributes.Attacking = 20;
                                CoachingAttributes.Tactical = 20;
                                StaffMentalAttributes.Determination = 20;
                                StaffMentalAttributes.Motivating = 20;
                                StaffMentalAttributes.LevelOfDiscipline = 20;
                                break;
                            }
                        case 6:
                            {
                                CoachingAttributes.Attacking = 16;
                                CoachingAttributes.Tactical = 16;
                                StaffMentalAttributes.Determination = 16;
                                StaffMentalAttributes.Motivating = 16;
                                StaffMentalAttributes.LevelOfDiscipline = 16;
                                break;
                            }
                        case 5:
                            {
                                CoachingAttributes.Attacking = 14;
                                CoachingAttributes.Tactical = 14;
                                StaffMentalAttributes.Determination = 14;
                                StaffMentalAttributes.Motivating = 14;
                                StaffMentalAttributes.LevelOfDiscipline = 14;
                                break;
                            }
                        case 4:
                            {
                                CoachingAttributes.Attacking = 12;
                                CoachingAttributes.Tactical = 12;
                                StaffMentalAttributes.Determination = 12;
                                StaffMentalAttributes.Motivating = 12;
                                StaffMentalAttributes.LevelOfDiscipline = 12;
                                break;
                            }
                        case 3:
                            {
                                CoachingAttributes.Attacking = 10;
                                CoachingAttributes.Tactical = 10;
                                StaffMentalAttributes.Determination = 10;
                                StaffMentalAttributes.Motivating = 10;
                                StaffMentalAttributes.LevelOfDiscipline = 10;
                                break;
                            }
                        case 2:
                            {
                                CoachingAttributes.Attacking = 8;
                                CoachingAttributes.Tactical = 8;
                                StaffMentalAttributes.Determination = 8;
                                StaffMentalAttributes.Motivating = 8;
                                StaffMentalAttributes.LevelOfDiscipline = 8;
                                break;
                            }
                        case 1:
                            {
                                CoachingAttributes.Attacking = 6;
                                CoachingAttributes.Tactical = 6;
                                StaffMentalAttributes.Determination = 6;
                                StaffMentalAttributes.Motivating = 6;
                                StaffMentalAttributes.LevelOfDiscipline = 6;
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Gets/Sets the staff member's ability at taking shots and therefore teaching players to do so.
        /// </summary>
        public byte Stars_Shooting
        {
            get
            {
                // Uses the shared mental trio again.
                int MentalSum = StaffMentalAttributes.Determination + StaffMentalAttributes.Motivating + StaffMentalAttributes.LevelOfDiscipline;
                // Technical weighs 6, Attacking 3 and each mental attribute 2, a total weight of
                // 15. All values at 10 give 60 + 30 + 60 = 150, which is exactly 3 stars.
                int Sum = CoachingAttributes.Technical * 6 + CoachingAttributes.Attacking * 3 + MentalSum * 2;

                if (Sum >= 270) return 7;
                else if (Sum >= 240) return 6;
                else if (Sum >= 210) return 5;
                else if (Sum >= 180) return 4;
                else if (Sum >= 150) return 3;
                else if (Sum >= 120) return 2;
                else return 1;
            }

            set
            {
                // Writes Technical and Attacking, both of which also feed Ball Control, Attack and
                // Set Pieces.
                if (ZalsaTia.DataManagment.ObjectManager.Gamers.Find(M => M.MemoryAddress == MemoryAddress) == null)
                {
                    switch (value)
                    {
                        // Star 7 writes 20 throughout: 120 + 60 + 120 = 300.
                        case 7:
                            {
                                CoachingAttributes.Technical = 20;
                                CoachingAttributes.Attacking = 20;
                                StaffMentalAttributes.Determination = 20;
                                StaffMentalAttributes.Motivating = 20;
                                StaffMentalAttributes.LevelOfDiscipline = 20;
                                break;
                            }
                        case 6:
                            {
                                CoachingAttributes.Technical = 16;
                                CoachingAttributes.Attacking = 16;
                                StaffMentalAttributes.Determination = 16;
                                StaffMentalAttributes.Motivating = 16;
                                StaffMentalAttributes.LevelOfDiscipline = 16;
                                break;
                            }
                        case 5:
                            {
                                CoachingAttributes.Technical = 14;
                                CoachingAttributes.Attacking = 14;
                                StaffMentalAttributes.Determination = 14;
                                StaffMentalAttributes.Motivating = 14;
                                StaffMentalAttributes.LevelOfDiscipline = 14;
                                break;
                            }
                        case 4:
                            {
                                CoachingAttributes.Technical = 12;
                                CoachingAttributes.Attacking = 12;
                                StaffMentalAttributes.Determination = 12;
                                StaffMentalAttributes.Motivating = 12;
                                StaffMentalAttributes.LevelOfDiscipline = 12;
                                break;
                            }
                        case 3:
                            {
                                CoachingAttributes.Technical = 10;
                                CoachingAttributes.Attacking = 10;
                                StaffMentalAttributes.Determination = 10;
                                StaffMentalAttributes.Motivating = 10;
                                StaffMentalAttributes.LevelOfDiscipline = 10;
                                break;
                            }
                        case 2:
                            {
                                CoachingAttributes.Technical = 8;
                                CoachingAttributes.Attacking = 8;
                                StaffMentalAttributes.Determination = 8;
                                StaffMentalAttributes.Motivating = 8;
                                StaffMentalAttributes.LevelOfDiscipline = 8;
                                break;
                            }
                        case 1:
                            {
                                CoachingAttributes.Technical = 6;
                                CoachingAttributes.Attacking = 6;
                                StaffMentalAttributes.Determination = 6;
                                StaffMentalAttributes.Motivating = 6;
                                StaffMentalAttributes.LevelOfDiscipline = 6;
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Gets/Sets the staff member's ability at Set Pieces and therefore teaching players to be creative at them.
        /// </summary>
        public byte Stars_Set_Pieces
        {
            get
            {
                // Uses the shared mental trio again.
                int MentalSum = StaffMentalAttributes.Determination + StaffMentalAttributes.Motivating + StaffMentalAttributes.LevelOfDiscipline;
                // Attacking, Mental and Technical each weigh 3 and each mental attribute 2, a
                // total weight of 15. All values at 8 give 72 + 48 = 120, which is exactly 2
                // stars, and anything lower gives 1.
                int Sum = (CoachingAttributes.Attacking + CoachingAttributes.Mental + CoachingAttributes.Technical) * 3 + MentalSum * 2;

                if (Sum >= 270) return 7;
                else if (Sum >= 240) return 6;
                else if (Sum >= 210) return 5;
                else if (Sum >= 180) return 4;
                else if (Sum >= 150) return 3;
                else if (Sum >= 120) return 2;
                else return 1;
            }

            set
            {
                // Writes six attributes, the most of any star setter, touching every coaching
                // attribute used by Ball Control, Attack and Shooting.
                if (ZalsaTia.DataManagment.ObjectManager.Gamers.Find(M => M.MemoryAddress == MemoryAddress) == null)
                {
                    switch (value)
                    {
                        // Star 7 writes 20 throughout: 180 + 120 = 300, at or above 270.
                        case 7:
                            {
                                CoachingAttributes.Attacking = 20;
                                CoachingAttributes.Mental = 20;
                                CoachingAttributes.Technical = 20;
                                StaffMentalAttributes.Determination = 20;
                                StaffMentalAttributes.Motivating = 20;
                                StaffMentalAttributes.LevelOfDiscipline = 20;
                                break;
                            }
                        case 6:
                            {
                                CoachingAttributes.Attacking = 16;
                                CoachingAttributes.Mental = 16;
                                CoachingAttributes.Technical = 16;
                                StaffMentalAttributes.Determination = 16;
                                StaffMentalAttributes.Motivating = 16;
                                StaffMentalAttributes.LevelOfDiscipline = 16;
                                break;
                            }
                        case 5:
                            {
                                CoachingAttributes.Attacking = 14;
                                CoachingAttributes.Mental = 14;
                                CoachingAttributes.Technical = 14;
                                StaffMentalAttributes.Determination = 14;
                                StaffMentalAttributes.Motivating = 14;
                                StaffMentalAttributes.LevelOfDiscipline = 14;
                                break;
                            }
                        case 4:
                            {
                                CoachingAttributes.Attacking = 12;
                                CoachingAttributes.Mental = 12;
                                CoachingAttributes.Technical = 12;
                                StaffMentalAttributes.Determination = 12;
                                StaffMentalAttributes.Motivating = 12;
                                StaffMentalAttributes.LevelOfDiscipline = 12;
                                break;
                            }
                        case 3:
                            {
                                CoachingAttributes.Attacking = 10;
                                CoachingAttributes.Mental = 10;
                                CoachingAttributes.Technical = 10;
                                StaffMentalAttributes.Determination = 10;
                                StaffMentalAttributes.Motivating = 10;
                                StaffMentalAttributes.LevelOfDiscipline = 10;
                                break;
                            }
                        case 2:
                            {
                                CoachingAttributes.Attacking = 8;
                                CoachingAttributes.Mental = 8;
                                CoachingAttributes.Technical = 8;
                                StaffMentalAttributes.Determination = 8;
                                StaffMentalAttributes.Motivating = 8;
                                StaffMentalAttributes.LevelOfDiscipline = 8;
                                break;
                            }
                        case 1:
                            {
                                CoachingAttributes.Attacking = 6;
                                CoachingAttributes.Mental = 6;
                                CoachingAttributes.Technical = 6;
                                StaffMentalAttributes.Determination = 6;
                                StaffMentalAttributes.Motivating = 6;
                                StaffMentalAttributes.LevelOfDiscipline = 6;
                                break;
                            }
                    }
                }
            }
        }
        #endregion


        #region Formation and Playstyle Setter.................................
        /// <summary>
        /// Gets/Sets the staff member preferable main formation
        /// </summary>
        public virtual byte PreferedFormation
        {
            // A raw formation byte with no range check on read or write. Any byte value is stored
            // as given.
            get { return ProcessManager.ReadByte(MemoryAddress + StaffOffsets.PreferedFormation); }
            set { ProcessManager.WriteByte(value, MemoryAddress + StaffOffsets.PreferedFormation); }
        }
        /// <summary>
        /// Gets/Sets the staff member's second preferred formation
        /// </summary>
        public virtual byte SecondPreferedFormation
        {
            // Second formation choice, a separate byte with the same unchecked read and write.
            get { return ProcessManager.ReadByte(MemoryAddress + StaffOffsets.SecondPreferedFormation); }
            set { ProcessManager.WriteByte(value, MemoryAddress + StaffOffsets.SecondPreferedFormation); }
        }
        /// <summary>
        /// Gets/Sets the staff member's prefered defensive mentally. The status player spot's will have when defending
        /// </summary>
        public virtual byte DefensiveFormation
        {
            // Defensive setting byte, read and written without validation.
            get { return ProcessManager.ReadByte(MemoryAddress + StaffOffsets.DefensiveFormation); }
            set { ProcessManager.WriteByte(value, MemoryAddress + StaffOffsets.DefensiveFormation); }
        }
        /// <summary>
        /// Gets/Sets the staff member's prefered attacking mentally. The status player spot's will have when attacking
        /// </summary>
        public virtual byte AttackingFormation
        {
            // Attacking setting byte, read and written without validation.
            get { return ProcessManager.ReadByte(MemoryAddress + StaffOffsets.AttackingFormation); }
            set { ProcessManager.WriteByte(value, MemoryAddress + StaffOffsets.AttackingFormation); }
        }

        /// <summary>
        /// Gets a staff member's tendancies
        /// </summary>
        public virtual List<Tendency> Tendencies
        {
            get
            {
                // The slot holds a pointer to a header laid out like the relations header: array
                // start at +0 and count byte at +4.
                int offsetAddress = ProcessManager.ReadInt32(MemoryAddress + StaffOffsets.Tendencies);
                byte Total = ProcessManager.ReadByte(offsetAddress + 4);
                // Counts of 100 or more give null, as in Relations and Knowledge. Zero gives an
                // empty list.
                if (Total < 100)
                {
                    // The header's first int is the start of an array of 4-byte pointers. Each
                    // entry is dereferenced below, unlike the inline relation records.
                    int address = ProcessManager.ReadInt32(offsetAddress);
                    List<Tendency> tempList = new List<Tendency>();
                    for (int i = 0; i < Total; i++)
                    {
                        // Entry i is read at address + 4*i, and the pointer stored there becomes
                        // the Tendency record's address.
                        tempList.Add(new Tendency(ProcessManager.ReadInt32(address + 4 * i)));
                    }
                    return tempList;
                }
                else
                    return null;
            }
        }
        #endregion
    }
}
