/*
 * Wraps one staff record in the running game's memory as a live view: every property reads or
 * writes through ProcessManager at the moment it is used, nothing is cached, and each access
 * repeats its reads. The record's own base address is kept in MemoryAddress, while the embedded
 * person block is handed to the base class at a fixed offset. Lists of contracts, relations,
 * knowledge and tendencies are reached by following 32-bit pointers to a list header and then to
 * the entries, each bounded by a count helper and, for most lists, a cap of 100. Star properties
 * derive 1-to-7 coaching ratings from skill and mental attributes. Their setters write preset
 * attribute values that reproduce the chosen rating.
 */
using System;
using System.Collections.Generic;
using ZalsaTia.Offsets;
using NORVATEC_Core.Managers;
using ZalsaTia.DataManagment;
using NORVATEC_Core.Helpers;

namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// An instance holds only addresses, so two instances built from the same address read and
    /// write the same game data, and a change made through one is seen at once through the other.
    /// </summary>
    public class Staff : Person
    {
        /// <summary>
        /// The base constructor runs first with memoryAddress plus the person offset, so the Person
        /// members work on the embedded person block. MemoryAddress is then reassigned to the staff
        /// base, which every StaffOffsets value in this class is relative to. If the base
        /// constructor sets MemoryAddress, that value is overwritten here.
        /// </summary>
        public Staff(int memoryAddress)
            : base(memoryAddress + StaffOffsets.PersonMemoryAddress)
        {
            this.MemoryAddress = memoryAddress;
        }

        /// <summary>
        /// Joins first name, last name and nickname with single spaces in that fixed order. Each
        /// part is read fresh from memory, and a missing nickname still leaves the trailing
        /// separator.
        /// </summary>
        public string AllNames
        {
            get
            {
                return FirstName + " " + LastName + " " + Nickname;
            }
        }

        /// <summary>
        /// Virtual so a derived type can report a different address; here it is simply the staff
        /// base address.
        /// </summary>
        public virtual int ManagerAddress
        {
            get { return MemoryAddress; }
        }

        #region Contract Methods

        /// <summary>
        /// Exchanges the contract lists of two staff records by swapping the three consecutive
        /// 32-bit words at the contract offset. It then repoints every contract in each list at its
        /// new owner's person block. Returns true only when every read and write completed. Any
        /// exception is swallowed and yields false, and writes already done before the failure stay
        /// in memory.
        /// </summary>
        public bool SwapContracts(Staff otherPlayer)
        {
            bool changeMade = false;
            try
            {
                // All six words are read before any write, so overwriting one record's slots
                // cannot change the values that are then written into the other record.
                int player1ContractPointerPointer = ProcessManager.ReadInt32(MemoryAddress + StaffOffsets.ContractPointer);
                int player1ContractPointer = ProcessManager.ReadInt32(MemoryAddress + StaffOffsets.ContractPointer + 4);
                int player1ContractPointer2 = ProcessManager.ReadInt32(MemoryAddress + StaffOffsets.ContractPointer + 8);
                int player2ContractPointerPointer = ProcessManager.ReadInt32(otherPlayer.MemoryAddress + StaffOffsets.ContractPointer);
                int player2ContractPointer = ProcessManager.ReadInt32(otherPlayer.MemoryAddress + StaffOffsets.ContractPointer + 4);
                int player2ContractPointer2 = ProcessManager.ReadInt32(otherPlayer.MemoryAddress + StaffOffsets.ContractPointer + 8);

                // WriteInt32 takes the value first and the target address second. These three
                // lines store the other staff's words into this record's slots, and the next three
                // do the reverse.
                ProcessManager.WriteInt32(player2ContractPointerPointer, MemoryAddress + StaffOffsets.ContractPointer);
                ProcessManager.WriteInt32(player2ContractPointer, MemoryAddress + StaffOffsets.ContractPointer + 4);
                ProcessManager.WriteInt32(player2ContractPointer2, MemoryAddress + StaffOffsets.ContractPointer + 8);
                ProcessManager.WriteInt32(player1ContractPointerPointer, otherPlayer.MemoryAddress + StaffOffsets.ContractPointer);
                ProcessManager.WriteInt32(player1ContractPointer, otherPlayer.MemoryAddress + StaffOffsets.ContractPointer + 4);
                ProcessManager.WriteInt32(player1ContractPointer2, otherPlayer.MemoryAddress + StaffOffsets.ContractPointer + 8);
                // The counts are read after the swap, so each count describes the list now
                // attached to that record. player1NumberOfContracts counts the list that came from
                // otherPlayer, which is why the first loop walks player2ContractPointerPointer.
                byte player1NumberOfContracts = this.NumberOfContracts;
                byte player2NumberOfContracts = otherPlayer.NumberOfContracts;


                // Each list entry is a 4-byte pointer to a contract. Example: if otherPlayer had 2
                // contracts, after the swap this record counts 2, and the contracts pointed to at
                // the list start and at the list start plus 4 get this.PersonMemoryAddress as
                // their person pointer.
                for (int i = 0; i < player1NumberOfContracts; i++)
                {
                    Contract contract = new Contract(ZalsaTia.DataManagment.ProcessManager.ReadInt32(player2ContractPointerPointer + (4 * i)));

                    // The contract is pointed at the person block, not at the staff base, because
                    // the two addresses differ by the person offset.
                    contract.PersonPointer = this.PersonMemoryAddress;
                }

                // Mirror of the loop above, for the list that moved to otherPlayer, which now owns
                // it.
                for (int i = 0; i < player2NumberOfContracts; i++)
                {
                    Contract contract = new Contract(ZalsaTia.DataManagment.ProcessManager.ReadInt32(player1ContractPointerPointer + (4 * i)));

                    contract.PersonPointer = otherPlayer.PersonMemoryAddress;
                }




                // Reached only if no read or write above threw.
                changeMade = true;
            }
            catch (Exception)
            {
            }
            return changeMade;
        }

        /// <summary>
        /// Returns the first contract in the list. The word at the contract offset is the list
        /// pointer, and the word it points to is the address of contract zero. A zero list pointer
        /// gives Contract(-1) rather than null, so callers always get an object and must use
        /// IsNull, as HasContract does, to tell the cases apart.
        /// </summary>
        public Contract Contract
        {
            get
            {
                int pointer = ProcessManager.ReadInt32(this.MemoryAddress + StaffOffsets.ContractPointer);
                if (pointer != 0)
                {
                    int contractPointerAddress = ProcessManager.ReadInt32(pointer);
                    return new Contract(contractPointerAddress);
                }
                else
                {
                    return new Contract(-1);
                }
            }
        }
        /// <summary>
        /// Counts entries with the same 4-byte stride that the contract loops in SwapContracts use.
        /// The cast to byte keeps only the low 8 bits of the count.
        /// </summary>
        public byte NumberOfContracts
        {
            get { return (byte)ProcessManager.GetNumberOfObjects(MemoryAddress + StaffOffsets.ContractPointer, 4); }
            set { ProcessManager.SetNumberOfObjects(MemoryAddress + StaffOffsets.ContractPointer, value, 4); }
        }

        /// <summary>
        /// The raw list pointer behind Contract and NumberOfContracts. Writing it changes only this
        /// one word; unlike SwapContracts, it leaves the contracts' person pointers as they are.
        /// </summary>
        [ShowInGUI(false)]
        public int ContractAddress
        {
            get
            {
                return ProcessManager.ReadInt32(this.MemoryAddress + StaffOffsets.ContractPointer);
            }
            set
            {
                ProcessManager.WriteInt32(value, MemoryAddress + StaffOffsets.ContractPointer);
            }
        }

        #endregion

        #region Team & Job functions

        /// <summary>
        /// Follows the team pointer stored in the staff record, and a zero pointer means no club
        /// and returns null. The getter reads the pointer once to test for zero and again to build
        /// the Team.
        /// </summary>
        public Team Team
        {
            get
            {
                int memAdd = ProcessManager.ReadInt32(this.MemoryAddress + ZalsaTia.Offsets.StaffOffsets.Team);
                if (memAdd != 0)
                    return new Team(ProcessManager.ReadInt32(MemoryAddress + StaffOffsets.Team));
                else
                    return null;
            }
            // Stores the team's base address as the pointer. Assigning null writes 0, the value
            // the getter treats as no team, so null round-trips.
            set
            {
                if (value != null)
                    ProcessManager.WriteInt32(value.MemoryAddress, MemoryAddress + StaffOffsets.Team);
                else
                    ProcessManager.WriteInt32(0, MemoryAddress + StaffOffsets.Team);
            }
        }

        /// <summary>
        /// Same pointer layout and null handling as Team, at the national-team offset. The two
        /// fields are independent, so a record can hold both, either or neither.
        /// </summary>
        public Team NationalTeam
        {
            get
            {
                int memAdd = ProcessManager.ReadInt32(this.MemoryAddress + ZalsaTia.Offsets.StaffOffsets.NationalTeam);
                if (memAdd != 0)
                    return new Team(ProcessManager.ReadInt32(MemoryAddress + StaffOffsets.NationalTeam));
                else
                    return null;
            }
            set
            {
                if (value != null)
                    ProcessManager.WriteInt32(value.MemoryAddress, MemoryAddress + StaffOffsets.NationalTeam);
                else
                    ProcessManager.WriteInt32(0, MemoryAddress + StaffOffsets.NationalTeam);
            }
        }

        /// <summary>
        /// Stored as one byte and cast straight to JobType in both directions, so any byte from 0
        /// to 255 is accepted, including values JobType does not name.
        /// </summary>
        public JobType Job
        {
            get
            {
                return (JobType)ProcessManager.ReadByte(MemoryAddress + StaffOffsets.JobType);
            }
            set
            {
                ProcessManager.WriteByte((byte)value, MemoryAddress + StaffOffsets.JobType);
            }
        }

        /// <summary>
        /// Turns Job into display text through LanguageManager. Enum.ToString gives the member name
        /// for a defined value and the bare number otherwise, and TryParse tells the two apart.
        /// </summary>
        public string TeamJob
        {
            get
            {
                string res = Job.ToString();
                int i = 0;
                if (!Int32.TryParse(res, out i))
                {
                    // A named value looks up the language entry keyed by its own member name.
                    res = LanguageManager.getString("/MainWindow/JobType/" + res + "/@Name", "BAD_LANG_FILE->" + res);
                }
                else
                {
                    // A number with no JobType member, for example a stored byte of 200, uses the
                    // shared J entry, and the default text passed in carries that number.
                    res = LanguageManager.getString("/MainWindow/JobType/J/@Name", "BAD_LANG_FILE->" + res);
                }
                return res;
            }
        }

        /// <summary>
        /// Uses the job text the contract reports and falls back to TeamJob when there is no
        /// contract. HasContract and Contract each rebuild the contract from memory, so the check
        /// and the read are two separate lookups.
        /// </summary>
        public string ContractJob
        {
            get
            {
                if (!this.HasContract)
                    return TeamJob;
                else
                    return Contract.Job;
            }
        }

        /// <summary>
        /// A separate one-byte job field for the national-team role, with the same unchecked
        /// byte-to-enum cast as Job.
        /// </summary>
        public JobType NationJob
        {
            get
            {
                return (JobType)ProcessManager.ReadByte(MemoryAddress + StaffOffsets.NationJobType);
            }
            set
            {
                ProcessManager.WriteByte((byte)value, MemoryAddress + StaffOffsets.NationJobType);
            }
        }

        /// <summary>
        /// Always builds the key from the member name. Unlike TeamJob there is no numeric branch,
        /// so an undefined byte produces a key made from its number, and the default text passed in
        /// carries the same number.
        /// </summary>
        public string NationalTeamJob
        {
            get
            {
                string res = NationJob.ToString();
                return LanguageManager.getString("/MainWindow/JobType/" + res + "/@Name", "BAD_LANG_FILE->" + res);
            }
        }
        /// <summary>
        /// Depends on Contract.IsNull to tell a real contract from the Contract(-1) that Contract
        /// builds for a zero list pointer.
        /// </summary>
        public virtual bool HasContract
        {
            get
            {
                if (!this.Contract.IsNull)
                    return true;
                else
                    return false;
            }
        }
        #endregion

        #region Attributes

        /// <summary>
        /// Current ability is a signed 16-bit field exposed as int. Reads therefore always stay
        /// within Int16 range.
        /// </summary>
        public virtual int CA
        {
            get
            {
                return ProcessManager.ReadInt16(this.MemoryAddress + StaffOffsets.CurrentCoachingAbility);
            }
            set
            {
                ProcessManager.WriteInt16(value, this.MemoryAddress + StaffOffsets.CurrentCoachingAbility);
            }
        }

        /// <summary>
        /// The 16-bit potential-ability companion to CA, at its own offset. The two are written
        /// independently, and nothing in this class keeps CA at or below PA.
        /// </summary>
        public virtual int PA
        {
            get { return ProcessManager.ReadInt16(this.MemoryAddress + StaffOffsets.PotentialCoachingAbility); }
            set { ProcessManager.WriteInt16(value, this.MemoryAddress + StaffOffsets.PotentialCoachingAbility); }
        }

        /// <summary>
        /// The three reputation fields are separate signed 16-bit values. They are read and written
        /// directly, with no range check in either direction.
        /// </summary>
        public virtual Int16 WorldReputation
        {
            get { return ProcessManager.ReadInt16(this.MemoryAddress + StaffOffsets.WorldReputation); }
            set { ProcessManager.WriteInt16(value, this.MemoryAddress + StaffOffsets.WorldReputation); }
        }

        public virtual Int16 CurrentReputation
        {
            get { return ProcessManager.ReadInt16(this.MemoryAddress + StaffOffsets.CurrentReputation); }
            set { ProcessManager.WriteInt16(value, this.MemoryAddress + StaffOffsets.CurrentReputation); }
        }

        public virtual Int16 HomeReputation
        {
            get { return ProcessManager.ReadInt16(this.MemoryAddress + StaffOffsets.HomeReputation); }
            set { ProcessManager.WriteInt16(value, this.MemoryAddress + StaffOffsets.HomeReputation); }
        }

        /// <summary>
        /// Each access reads the skills pointer again and wraps it in a new object.
        /// ChairmanAttributes, CoachingAttributes, StaffMentalAttributes, NonTacticalAttributes and
        /// TacticalAttributes all start from this same pointer.
        /// </summary>
        public ChairmanAttributes ChairmanAttributes
        {
            get
            {
                return new ChairmanAttributes(ProcessManager.ReadInt32(MemoryAddress + StaffOffsets.SkillsAdress));
            }
        }

        /// <summary>
        /// Virtual so a derived staff type can supply its coaching block differently. The star
        /// properties below go through this property for every coaching value they read or write.
        /// </summary>
        public virtual CoachingAttributes CoachingAttributes
        {
            get { return new CoachingAttributes(ProcessManager.ReadInt32(MemoryAddress + StaffOffsets.SkillsAdress)); }
        }

        public StaffMentalAttributes StaffMentalAttributes
        {
            get
            {
                return new StaffMentalAttributes(ProcessManager.ReadInt32(MemoryAddress + StaffOffsets.SkillsAdress));
            }
        }

        /// <summary>
        /// Reads the personality pointer, a different field from the skills pointer that the other
        /// attribute views use.
        /// </summary>
        public PersonalityAttributes StaffPersonality
        {
            get
            {
                return new PersonalityAttributes(ProcessManager.ReadInt32(MemoryAddress + StaffOffsets.PersonalityAttributes));
            }
        }

        public NonTacticalAttributes NonTacticalAttributes
        {
            get
            {
                return new NonTacticalAttributes(ProcessManager.ReadInt32(MemoryAddress + StaffOffsets.SkillsAdress));
            }
        }

        /// <summary>
        /// Built from the staff roles pointer, which is also separate from the skills pointer.
        /// </summary>
        public RolesAttributes RolesAttributes
        {
            get
            {
                return new RolesAttributes(ProcessManager.ReadInt32(MemoryAddress + StaffOffsets.StaffRolesAddress));
            }
        }

        public CoachTacticalAttributes TacticalAttributes
        {
            get
            {
                return new CoachTacticalAttributes(ProcessManager.ReadInt32(MemoryAddress + StaffOffsets.SkillsAdress));
            }
        }

        #endregion

        #region Relations

        /// <summary>
        /// Takes two reads. The word at the relations offset points to the list header, and the
        /// first word of that header is the address of relation zero. RelationsTotal and
        /// MaxRelations work from the header, while element addresses are computed from the value
        /// returned here.
        /// </summary>
        private int RelationsAddress
        {
            get
            {
                int address2 = ProcessManager.ReadInt32(MemoryAddress + ZalsaTia.Offsets.StaffOffsets.RelationsAddress);
                return ProcessManager.ReadInt32(address2);
            }
        }
        /// <summary>
        /// The count of relations, using a 12-byte element size and truncated to a byte.
        /// AddNewRelation uses the setter to make its new entry part of the list.
        /// </summary>
        [ShowInGUI(false)]
        public byte RelationsTotal
        {
            get
            {
                int address = ProcessManager.ReadInt32(MemoryAddress + ZalsaTia.Offsets.StaffOffsets.RelationsAddress);
                return (byte)ProcessManager.GetNumberOfObjects(address, 12);
            }
            set
            {
                int address = ProcessManager.ReadInt32(MemoryAddress + ZalsaTia.Offsets.StaffOffsets.RelationsAddress);
                ProcessManager.SetNumberOfObjects(address, value, 12);
            }
        }
        /// <summary>
        /// The pre-allocated count that GetNumberOfPreAllocatedObjects reports for the same header,
        /// at the same 12-byte size. AddNewRelation never raises the count past this value.
        /// </summary>
        public byte MaxRelations
        {
            get
            {
                int address = ProcessManager.ReadInt32(MemoryAddress + ZalsaTia.Offsets.StaffOffsets.RelationsAddress);
                return (byte)ProcessManager.GetNumberOfPreAllocatedObjects(address, 12);
            }
        }
        /// <summary>
        /// Appends a relation in place and returns null when the count already equals MaxRelations.
        /// Example: with 3 relations and room for 5, the new entry sits at relation zero plus 3
        /// times RelationSize, is set to LikesPerson with a zero target, and the count becomes 4.
        /// </summary>
        public virtual Relation AddNewRelation()
        {
            int relations = this.RelationsTotal;
            if (relations < this.MaxRelations)
            {
                int address = this.RelationsAddress;
                // RelationSize must equal the 12-byte stride used by Relations and the count
                // helpers, or new entries and listed entries would not line up.
                int newRelationAddress = address + RelationOffsets.RelationSize * relations;
                Relation rel = new Relation(newRelationAddress);
                rel.Type = RelationType.LikesPerson;
                // The entry is filled before the count is raised. Once the counted range covers
                // the new slot, the slot already holds its type and target.
                rel.ObjectAddress = 0;

                // The count is read again here rather than reusing relations. Both hold the same
                // value unless game memory changed in between.
                this.RelationsTotal = (byte)(this.RelationsTotal + 1);
                return rel;
            }
            else
                return null;
        }
        /// <summary>
        /// Builds one Relation per counted entry, at a 12-byte stride from relation zero.
        /// </summary>
        public virtual List<Relation> Relations
        {
            get
            {
                int relations = this.RelationsTotal;
                // A count of 100 or more returns null instead of a list. Callers must handle null
                // as well as the empty list returned for a count of 0.
                if (relations < 100)
                {
                    int address = this.RelationsAddress;
                    List<Relation> r = new List<Relation>();
                    for (int i = 0; i < relations; i++)
                    {
                        r.Add(new Relation(address + 12 * i));
                    }
                    return r;
                }
                else
                    return null;
            }
        }
        #endregion

        #region Knowledge
        /// <summary>
        /// The number of knowledge entries in the list that the knowledge pointer reaches, counted
        /// with a 4-byte element size.
        /// </summary>
        public virtual byte KnowledgeTotal
        {
            get
            {
                int address = ProcessManager.ReadInt32(this.MemoryAddress + ZalsaTia.Offsets.StaffOffsets.KnowledgeAddress);
                return (byte)ProcessManager.GetNumberOfObjects(address, 4);
            }
        }
        /// <summary>
        /// The list header address, the same word that KnowledgeTotal reads.
        /// </summary>
        public virtual int KnowledgeAddress
        {
            get { return ProcessManager.ReadInt32(this.MemoryAddress + ZalsaTia.Offsets.StaffOffsets.KnowledgeAddress); }
        }
        /// <summary>
        /// Entries are 4-byte pointers, each dereferenced and wrapped in a Knowledge object. As
        /// with Relations, a count of 100 or more gives null.
        /// </summary>
        public virtual List<Knowledge> Knowledge
        {
            get
            {
                int knowledgeTotal = this.KnowledgeTotal;
                if (knowledgeTotal < 100)
                {
                    // The array start is read at the header address shifted by 4 minus the
                    // KnowledgeTotal offset constant. That constant and this expression must
                    // change together.
                    int firstPointer = ProcessManager.ReadInt32(this.KnowledgeAddress + 4 - ZalsaTia.Offsets.StaffOffsets.KnowledgeTotal);
                    List<Knowledge> knowlageObjects = new List<Knowledge>();
                    for (int i = 0; i < knowledgeTotal; i++)
                    {
                        knowlageObjects.Add(new Knowledge(ProcessManager.ReadInt32(firstPointer + 4 * i)));
                    }
                    return knowlageObjects;
                }
                else
                {
                    return null;
                }
            }
        }
        #endregion

        /// <summary>
        /// Lets list controls and string formatting show the base class's display name.
        /// </summary>
        public override string ToString()
        {
            return this.DisplayedName;
        }

        /// <summary>
        /// The star ratings below under the names the window reads.
        /// </summary>
        [ShowInGUI(false)]
        public StaffRating StaffRating
        {
            get { return new StaffRating(this); }
        }

        /// <summary>
        /// Rates fitness coaching from 1 to 7. Fitness counts 9 times and each of determination,
        /// motivating and discipline counts twice, and every 30 points from 120 upward adds a star.
        /// Example: Fitness 14 with all three mental values at 14 gives 126 plus 84, which is 210,
        /// or 5 stars.
        /// </summary>
        [ShowInGUI(false)]
        public byte Stars_Strength_Aerobics
        {
            get
            {
                // The three staff mental values appear in every star formula, so changing any one
                // of them can move all eight ratings at once.
                int mental_stuff = StaffMentalAttributes.Determination + StaffMentalAttributes.Motivating + StaffMentalAttributes.LevelOfDiscipline;
                int formula = CoachingAttributes.Fitness * 9 + mental_stuff * 2;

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
            // Writes one preset to Fitness and to all three mental values, chosen so the getter
            // returns exactly the rating that was set. For example, 16 gives 144 plus 96, which is
            // 240, the floor of 6 stars. Nothing is written when the value is outside 1 to 7,
            // including 0.
            set
            {
                // The Gamers lookup compares only memory addresses, so any entry in
                // ObjectManager.Gamers at this staff's address blocks every write below.
                if (ZalsaTia.DataManagment.ObjectManager.Gamers.Find(m => m.MemoryAddress == this.MemoryAddress) == null)
                {
                    if (value == 7)
                    {
                        CoachingAttributes.Fitness = 20;
                        StaffMentalAttributes.Determination = 20;
                        StaffMentalAttributes.Motivating = 20;
                        StaffMentalAttributes.LevelOfDiscipline = 20;
                    }
                    else if (value == 6)
                    {
                        CoachingAttributes.Fitness = 16;
                        StaffMentalAttributes.Determination = 16;
                        StaffMentalAttributes.Motivating = 16;
                        StaffMentalAttributes.LevelOfDiscipline = 16;
                    }
                    else if (value == 5)
                    {
                        CoachingAttributes.Fitness = 14;
                        StaffMentalAttributes.Determination = 14;
                        StaffMentalAttributes.Motivating = 14;
                        StaffMentalAttributes.LevelOfDiscipline = 14;
                    }
                    else if (value == 4)
                    {
                        CoachingAttributes.Fitness = 12;
                        StaffMentalAttributes.Determination = 12;
                        StaffMentalAttributes.Motivating = 12;
                        StaffMentalAttributes.LevelOfDiscipline = 12;
                    }
                    else if (value == 3)
                    {
                        CoachingAttributes.Fitness = 10;
                        StaffMentalAttributes.Determination = 10;
                        StaffMentalAttributes.Motivating = 10;
                        StaffMentalAttributes.LevelOfDiscipline = 10;
                    }
                    else if (value == 2)
                    {
                        CoachingAttributes.Fitness = 8;
                        StaffMentalAttributes.Determination = 8;
                        StaffMentalAttributes.Motivating = 8;
                        StaffMentalAttributes.LevelOfDiscipline = 8;
                    }
                    else if (value == 1)
                    {
                        CoachingAttributes.Fitness = 6;
                        StaffMentalAttributes.Determination = 6;
                        StaffMentalAttributes.Motivating = 6;
                        StaffMentalAttributes.LevelOfDiscipline = 6;
                    }
                }
            }
        }

        /// <summary>
        /// Goalkeeper coaching counts twice and the three mental values once each, with one star
        /// per 10 points from 40. Example: goalkeepers 12 with mental values 11, 12 and 13 gives 24
        /// plus 36, which is 60, or 4 stars.
        /// </summary>
        [ShowInGUI(false)]
        public byte Stars_Goalkeeper
        {
            get
            {
                int mental_stuff = StaffMentalAttributes.Determination + StaffMentalAttributes.Motivating + StaffMentalAttributes.LevelOfDiscipline;
                int formula = CoachingAttributes.Goalkeepers * 2 + mental_stuff;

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
            // The presets land on band floors: 6 gives 12 plus 18, which is 30, one star, and 20
            // gives 100, above the 90 needed for seven. Because the mental values are shared,
            // setting this rating also moves the others.
            set
            {
                if (ZalsaTia.DataManagment.ObjectManager.Gamers.Find(m => m.MemoryAddress == this.MemoryAddress) == null)
                {
                    if (value == 7)
                    {
                        CoachingAttributes.Goalkeepers = 20;
                        StaffMentalAttributes.Determination = 20;
                        StaffMentalAttributes.Motivating = 20;
                        StaffMentalAttributes.LevelOfDiscipline = 20;
                    }
                    else if (value == 6)
                    {
                        CoachingAttributes.Goalkeepers = 16;
                        StaffMentalAttributes.Determination = 16;
                        StaffMentalAttributes.Motivating = 16;
                        StaffMentalAttributes.LevelOfDiscipline = 16;
                    }
                    else if (value == 5)
                    {
                        CoachingAttributes.Goalkeepers = 14;
                        StaffMentalAttributes.Determination = 14;
                        StaffMentalAttributes.Motivating = 14;
                        StaffMentalAttributes.LevelOfDiscipline = 14;
                    }
                    else if (value == 4)
                    {
                        CoachingAttributes.Goalkeepers = 12;
                        StaffMentalAttributes.Determination = 12;
                        StaffMentalAttributes.Motivating = 12;
                        StaffMentalAttributes.LevelOfDiscipline = 12;
                    }
                    else if (value == 3)
                    {
                        CoachingAttributes.Goalkeepers = 10;
                        StaffMentalAttributes.Determination = 10;
                        StaffMentalAttributes.Motivating = 10;
                        StaffMentalAttributes.LevelOfDiscipline = 10;
                    }
                    else if (value == 2)
                    {
                        CoachingAttributes.Goalkeepers = 8;
                        StaffMentalAttributes.Determination = 8;
                        StaffMentalAttributes.Motivating = 8;
                        StaffMentalAttributes.LevelOfDiscipline = 8;
                    }
                    else if (value == 1)
                    {
                        CoachingAttributes.Goalkeepers = 6;
                        StaffMentalAttributes.Determination = 6;
                        StaffMentalAttributes.Motivating = 6;
                        StaffMentalAttributes.LevelOfDiscipline = 6;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same weights and bands as the goalkeeper rating, with Tactical in place of
        /// goalkeepers, so equal inputs give equal stars.
        /// </summary>
        [ShowInGUI(false)]
        public byte Stars_Tactics
        {
            get
            {
                int mental_stuff = StaffMentalAttributes.Determination + StaffMentalAttributes.Motivating + StaffMentalAttributes.LevelOfDiscipline;
                int formula = CoachingAttributes.Tactical * 2 + mental_stuff;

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
            // Tactical is also read by the defence and attack ratings. Example: setting 7 here
            // writes 20 to Tactical and to the mental values, so a coach with Attacking 10 then
            // rates 60 plus 60 plus 120, which is 240, or 6 attack stars.
            set
            {
                if (ZalsaTia.DataManagment.ObjectManager.Gamers.Find(m => m.MemoryAddress == this.MemoryAddress) == null)
                {
                    if (value == 7)
                    {
                        CoachingAttributes.Tactical = 20;
                        StaffMentalAttributes.Determination = 20;
                        StaffMentalAttributes.Motivating = 20;
                        StaffMentalAttributes.LevelOfDiscipline = 20;
                    }
                    else if (value == 6)
                    {
                        CoachingAttributes.Tactical = 16;
                        StaffMentalAttributes.Determination = 16;
                        StaffMentalAttributes.Motivating = 16;
                        StaffMentalAttributes.LevelOfDiscipline = 16;
                    }
                    else if (value == 5)
                    {
                        CoachingAttributes.Tactical = 14;
                        StaffMentalAttributes.Determination = 14;
                        StaffMentalAttributes.Motivating = 14;
                        StaffMentalAttributes.LevelOfDiscipline = 14;
                    }
                    else if (value == 4)
                    {
                        CoachingAttributes.Tactical = 12;
                        StaffMentalAttributes.Determination = 12;
                        StaffMentalAttributes.Motivating = 12;
                        StaffMentalAttributes.LevelOfDiscipline = 12;
                    }
                    else if (value == 3)
                    {
                        CoachingAttributes.Tactical = 10;
                        StaffMentalAttributes.Determination = 10;
                        StaffMentalAttributes.Motivating = 10;
                        StaffMentalAttributes.LevelOfDiscipline = 10;
                    }
                    else if (value == 2)
                    {
                        CoachingAttributes.Tactical = 8;
                        StaffMentalAttributes.Determination = 8;
                        StaffMentalAttributes.Motivating = 8;
                        StaffMentalAttributes.LevelOfDiscipline = 8;
                    }
                    else if (value == 1)
                    {
                        CoachingAttributes.Tactical = 6;
                        StaffMentalAttributes.Determination = 6;
                        StaffMentalAttributes.Motivating = 6;
                        StaffMentalAttributes.LevelOfDiscipline = 6;
                    }
                }
            }
        }

        /// <summary>
        /// Technical counts 6, Mental 3 and each mental value 2, which is 15 weight points per
        /// attribute level. Uniform values of 10 give 150, or 3 stars, and the bands step every 30
        /// points as in the fitness rating.
        /// </summary>
        [ShowInGUI(false)]
        public byte Stars_Ball_Control
        {
            get
            {
                int mental_stuff = StaffMentalAttributes.Determination + StaffMentalAttributes.Motivating + StaffMentalAttributes.LevelOfDiscipline;
                int formula = CoachingAttributes.Technical * 6 + CoachingAttributes.Mental * 3 + mental_stuff * 2;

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
            // Writes Technical and Mental along with the mental values. The shooting and set-piece
            // ratings also read Technical, so they change with it.
            set
            {
                if (ZalsaTia.DataManagment.ObjectManager.Gamers.Find(m => m.MemoryAddress == this.MemoryAddress) == null)
                {
                    if (value == 7)
                    {
                        CoachingAttributes.Technical = 20;
                        CoachingAttributes.Mental = 20;
                        StaffMentalAttributes.Determination = 20;
                        StaffMentalAttributes.Motivating = 20;
                        StaffMentalAttributes.LevelOfDiscipline = 20;
                    }
                    else if (value == 6)
                    {
                        CoachingAttributes.Technical = 16;
                        CoachingAttributes.Mental = 16;
                        StaffMentalAttributes.Determination = 16;
                        StaffMentalAttributes.Motivating = 16;
                        StaffMentalAttributes.LevelOfDiscipline = 16;
                    }
                    else if (value == 5)
                    {
                        CoachingAttributes.Technical = 14;
                        CoachingAttributes.Mental = 14;
                        StaffMentalAttributes.Determination = 14;
                        StaffMentalAttributes.Motivating = 14;
                        StaffMentalAttributes.LevelOfDiscipline = 14;
                    }
                    else if (value == 4)
                    {
                        CoachingAttributes.Technical = 12;
                        CoachingAttributes.Mental = 12;
                        StaffMentalAttributes.Determination = 12;
                        StaffMentalAttributes.Motivating = 12;
                        StaffMentalAttributes.LevelOfDiscipline = 12;
                    }
                    else if (value == 3)
                    {
                        CoachingAttributes.Technical = 10;
                        CoachingAttributes.Mental = 10;
                        StaffMentalAttributes.Determination = 10;
                        StaffMentalAttributes.Motivating = 10;
                        StaffMentalAttributes.LevelOfDiscipline = 10;
                    }
                    else if (value == 2)
                    {
                        CoachingAttributes.Technical = 8;
                        CoachingAttributes.Mental = 8;
                        StaffMentalAttributes.Determination = 8;
                        StaffMentalAttributes.Motivating = 8;
                        StaffMentalAttributes.LevelOfDiscipline = 8;
                    }
                    else if (value == 1)
                    {
                        CoachingAttributes.Technical = 6;
                        CoachingAttributes.Mental = 6;
                        StaffMentalAttributes.Determination = 6;
                        StaffMentalAttributes.Motivating = 6;
                        StaffMentalAttributes.LevelOfDiscipline = 6;
                    }
                }
            }
        }

        /// <summary>
        /// Defending counts 8, and Tactical plus the three mental values count 3 each, for 20
        /// weight points, with bands every 40 points from 160. Example: Defending 15, Tactical 10
        /// and mental values of 12 each give 120 plus 138, which is 258, or 4 stars.
        /// </summary>
        [ShowInGUI(false)]
        public byte Stars_Defense
        {
            get
            {
                int mental_stuff = StaffMentalAttributes.Determination + StaffMentalAttributes.Motivating + StaffMentalAttributes.LevelOfDiscipline;
                int formula = CoachingAttributes.Defending * 8 + (CoachingAttributes.Tactical + mental_stuff) * 3;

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
            // At 20 points per level the presets hit the band floors exactly. For example, 14
            // gives 280, or 5 stars, and 6 gives 120, below 160, so one star.
            set
            {
                if (ZalsaTia.DataManagment.ObjectManager.Gamers.Find(m => m.MemoryAddress == this.MemoryAddress) == null)
                {
                    if (value == 7)
                    {
                        CoachingAttributes.Defending = 20;
                        CoachingAttributes.Tactical = 20;
                        StaffMentalAttributes.Determination = 20;
                        StaffMentalAttributes.Motivating = 20;
                        StaffMentalAttributes.LevelOfDiscipline = 20;
                    }
                    else if (value == 6)
                    {
                        CoachingAttributes.Defending = 16;
                        CoachingAttributes.Tactical = 16;
                        StaffMentalAttributes.Determination = 16;
                        StaffMentalAttributes.Motivating = 16;
                        StaffMentalAttributes.LevelOfDiscipline = 16;
                    }
                    else if (value == 5)
                    {
                        CoachingAttributes.Defending = 14;
                        CoachingAttributes.Tactical = 14;
                        StaffMentalAttributes.Determination = 14;
                        StaffMentalAttributes.Motivating = 14;
                        StaffMentalAttributes.LevelOfDiscipline = 14;
                    }
                    else if (value == 4)
                    {
                        CoachingAttributes.Defending = 12;
                        CoachingAttributes.Tactical = 12;
                        StaffMentalAttributes.Determination = 12;
                        StaffMentalAttributes.Motivating = 12;
                        StaffMentalAttributes.LevelOfDiscipline = 12;
                    }
                    else if (value == 3)
                    {
                        CoachingAttributes.Defending = 10;
                        CoachingAttributes.Tactical = 10;
                        StaffMentalAttributes.Determination = 10;
                        StaffMentalAttributes.Motivating = 10;
                        StaffMentalAttributes.LevelOfDiscipline = 10;
                    }
                    else if (value == 2)
                    {
                        CoachingAttributes.Defending = 8;
                        CoachingAttributes.Tactical = 8;
                        StaffMentalAttributes.Determination = 8;
                        StaffMentalAttributes.Motivating = 8;
                        StaffMentalAttributes.LevelOfDiscipline = 8;
                    }
                    else if (value == 1)
                    {
                        CoachingAttributes.Defending = 6;
                        CoachingAttributes.Tactical = 6;
                        StaffMentalAttributes.Determination = 6;
                        StaffMentalAttributes.Motivating = 6;
                        StaffMentalAttributes.LevelOfDiscipline = 6;
                    }
                }
            }
        }
        /// <summary>
        /// Attacking counts 6, Tactical 3 and each mental value 2, on the same 30-point bands from
        /// 120 as the fitness rating.
        /// </summary>
        [ShowInGUI(false)]
        public byte Stars_Attack
        {
            get
            {
                int mental_stuff = StaffMentalAttributes.Determination + StaffMentalAttributes.Motivating + StaffMentalAttributes.LevelOfDiscipline;
                int formula = CoachingAttributes.Attacking * 6 + CoachingAttributes.Tactical * 3 + mental_stuff * 2;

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
            // Writes Attacking and Tactical along with the mental values. The defence, tactics,
            // shooting and set-piece ratings can all change as a side effect.
            set
            {
                if (ZalsaTia.DataManagment.ObjectManager.Gamers.Find(m => m.MemoryAddress == this.MemoryAddress) == null)
                {
                    if (value == 7)
                    {
                        CoachingAttributes.Attacking = 20;
                        CoachingAttributes.Tactical = 20;
                        StaffMentalAttributes.Determination = 20;
                        StaffMentalAttributes.Motivating = 20;
                        StaffMentalAttributes.LevelOfDiscipline = 20;
                    }
                    else if (value == 6)
                    {
                        CoachingAttributes.Attacking = 16;
                        CoachingAttributes.Tactical = 16;
                        StaffMentalAttributes.Determination = 16;
                        StaffMentalAttributes.Motivating = 16;
                        StaffMentalAttributes.LevelOfDiscipline = 16;
                    }
                    else if (value == 5)
                    {
                        CoachingAttributes.Attacking = 14;
                        CoachingAttributes.Tactical = 14;
                        StaffMentalAttributes.Determination = 14;
                        StaffMentalAttributes.Motivating = 14;
                        StaffMentalAttributes.LevelOfDiscipline = 14;
                    }
                    else if (value == 4)
                    {
                        CoachingAttributes.Attacking = 12;
                        CoachingAttributes.Tactical = 12;
                        StaffMentalAttributes.Determination = 12;
                        StaffMentalAttributes.Motivating = 12;
                        StaffMentalAttributes.LevelOfDiscipline = 12;
                    }
                    else if (value == 3)
                    {
                        CoachingAttributes.Attacking = 10;
                        CoachingAttributes.Tactical = 10;
                        StaffMentalAttributes.Determination = 10;
                        StaffMentalAttributes.Motivating = 10;
                        StaffMentalAttributes.LevelOfDiscipline = 10;
                    }
                    else if (value == 2)
                    {
                        CoachingAttributes.Attacking = 8;
                        CoachingAttributes.Tactical = 8;
                        StaffMentalAttributes.Determination = 8;
                        StaffMentalAttributes.Motivating = 8;
                        StaffMentalAttributes.LevelOfDiscipline = 8;
                    }
                    else if (value == 1)
                    {
                        CoachingAttributes.Attacking = 6;
                        CoachingAttributes.Tactical = 6;
                        StaffMentalAttributes.Determination = 6;
                        StaffMentalAttributes.Motivating = 6;
                        StaffMentalAttributes.LevelOfDiscipline = 6;
                    }
                }
            }
        }

        /// <summary>
        /// Technical counts 6 and Attacking 3, the reverse emphasis of the attack rating, with the
        /// same bands. Example: Technical 18, Attacking 10 and mental values of 15 each give 108
        /// plus 30 plus 90, which is 228, or 5 stars.
        /// </summary>
        [ShowInGUI(false)]
        public byte Stars_Shooting
        {
            get
            {
                int mental_stuff = StaffMentalAttributes.Determination + StaffMentalAttributes.Motivating + StaffMentalAttributes.LevelOfDiscipline;
                int formula = CoachingAttributes.Technical * 6 + CoachingAttributes.Attacking * 3 + mental_stuff * 2;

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
            // Writes Technical and Attacking along with the mental values. The same Gamers check
            // and 1-to-7 filter apply as in the other setters.
            set
            {
                if (ZalsaTia.DataManagment.ObjectManager.Gamers.Find(m => m.MemoryAddress == this.MemoryAddress) == null)
                {
                    if (value == 7)
                    {
                        CoachingAttributes.Technical = 20;
                        CoachingAttributes.Attacking = 20;
                        StaffMentalAttributes.Determination = 20;
                        StaffMentalAttributes.Motivating = 20;
                        StaffMentalAttributes.LevelOfDiscipline = 20;
                    }
                    else if (value == 6)
                    {
                        CoachingAttributes.Technical = 16;
                        CoachingAttributes.Attacking = 16;
                        StaffMentalAttributes.Determination = 16;
                        StaffMentalAttributes.Motivating = 16;
                        StaffMentalAttributes.LevelOfDiscipline = 16;
                    }
                    else if (value == 5)
                    {
                        CoachingAttributes.Technical = 14;
                        CoachingAttributes.Attacking = 14;
                        StaffMentalAttributes.Determination = 14;
                        StaffMentalAttributes.Motivating = 14;
                        StaffMentalAttributes.LevelOfDiscipline = 14;
                    }
                    else if (value == 4)
                    {
                        CoachingAttributes.Technical = 12;
                        CoachingAttributes.Attacking = 12;
                        StaffMentalAttributes.Determination = 12;
                        StaffMentalAttributes.Motivating = 12;
                        StaffMentalAttributes.LevelOfDiscipline = 12;
                    }
                    else if (value == 3)
                    {
                        CoachingAttributes.Technical = 10;
                        CoachingAttributes.Attacking = 10;
                        StaffMentalAttributes.Determination = 10;
                        StaffMentalAttributes.Motivating = 10;
                        StaffMentalAttributes.LevelOfDiscipline = 10;
                    }
                    else if (value == 2)
                    {
                        CoachingAttributes.Technical = 8;
                        CoachingAttributes.Attacking = 8;
                        StaffMentalAttributes.Determination = 8;
                        StaffMentalAttributes.Motivating = 8;
                        StaffMentalAttributes.LevelOfDiscipline = 8;
                    }
                    else if (value == 1)
                    {
                        CoachingAttributes.Technical = 6;
                        CoachingAttributes.Attacking = 6;
                        StaffMentalAttributes.Determination = 6;
                        StaffMentalAttributes.Motivating = 6;
                        StaffMentalAttributes.LevelOfDiscipline = 6;
                    }
                }
            }
        }

        /// <summary>
        /// Attacking, Mental and Technical count 3 each and each mental value 2, for 15 weight
        /// points per level like the other 30-point ratings. Example: all six at 8 gives 72 plus
        /// 48, which is 120, exactly the floor of 2 stars.
        /// </summary>
        [ShowInGUI(false)]
        public byte Stars_Set_Pieces
        {
            get
            {
                int mental_stuff = StaffMentalAttributes.Determination + StaffMentalAttributes.Motivating + StaffMentalAttributes.LevelOfDiscipline;
                int formula = (CoachingAttributes.Attacking + CoachingAttributes.Mental + CoachingAttributes.Technical) * 3 + mental_stuff * 2;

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
            // Writes six attributes, the most of any setter, and touches every coaching value that
            // the ball control, attack and shooting ratings read.
            set
            {
                if (ZalsaTia.DataManagment.ObjectManager.Gamers.Find(m => m.MemoryAddress == this.MemoryAddress) == null)
                {
                    if (value == 7)
                    {
                        CoachingAttributes.Attacking = 20;
                        CoachingAttributes.Mental = 20;
                        CoachingAttributes.Technical = 20;
                        StaffMentalAttributes.Determination = 20;
                        StaffMentalAttributes.Motivating = 20;
                        StaffMentalAttributes.LevelOfDiscipline = 20;
                    }
                    else if (value == 6)
                    {
                        CoachingAttributes.Attacking = 16;
                        CoachingAttributes.Mental = 16;
                        CoachingAttributes.Technical = 16;
                        StaffMentalAttributes.Determination = 16;
                        StaffMentalAttributes.Motivating = 16;
                        StaffMentalAttributes.LevelOfDiscipline = 16;
                    }
                    else if (value == 5)
                    {
                        CoachingAttributes.Attacking = 14;
                        CoachingAttributes.Mental = 14;
                        CoachingAttributes.Technical = 14;
                        StaffMentalAttributes.Determination = 14;
                        StaffMentalAttributes.Motivating = 14;
                        StaffMentalAttributes.LevelOfDiscipline = 14;
                    }
                    else if (value == 4)
                    {
                        CoachingAttributes.Attacking = 12;
                        CoachingAttributes.Mental = 12;
                        CoachingAttributes.Technical = 12;
                        StaffMentalAttributes.Determination = 12;
                        StaffMentalAttributes.Motivating = 12;
                        StaffMentalAttributes.LevelOfDiscipline = 12;
                    }
                    else if (value == 3)
                    {
                        CoachingAttributes.Attacking = 10;
                        CoachingAttributes.Mental = 10;
                        CoachingAttributes.Technical = 10;
                        StaffMentalAttributes.Determination = 10;
                        StaffMentalAttributes.Motivating = 10;
                        StaffMentalAttributes.LevelOfDiscipline = 10;
                    }
                    else if (value == 2)
                    {
                        CoachingAttributes.Attacking = 8;
                        CoachingAttributes.Mental = 8;
                        CoachingAttributes.Technical = 8;
                        StaffMentalAttributes.Determination = 8;
                        StaffMentalAttributes.Motivating = 8;
                        StaffMentalAttributes.LevelOfDiscipline = 8;
                    }
                    else if (value == 1)
                    {
                        CoachingAttributes.Attacking = 6;
                        CoachingAttributes.Mental = 6;
                        CoachingAttributes.Technical = 6;
                        StaffMentalAttributes.Determination = 6;
                        StaffMentalAttributes.Motivating = 6;
                        StaffMentalAttributes.LevelOfDiscipline = 6;
                    }
                }
            }
        }

        #region Formations


        /// <summary>
        /// Formation fields are single raw bytes, written with no check against a list of
        /// formations. The attribute carries the name PreferredFormation, spelled differently from
        /// the property.
        /// </summary>
        [NORVATEC_Core.Helpers.InternationalizedName("PreferredFormation")]
        public virtual byte PreferedFormation
        {
            get { return ProcessManager.ReadByte(MemoryAddress + ZalsaTia.Offsets.StaffOffsets.PreferedFormation); }
            set { ProcessManager.WriteByte(value, MemoryAddress + ZalsaTia.Offsets.StaffOffsets.PreferedFormation); }
        }

        /// <summary>
        /// A second-choice byte stored apart from the first, so both may hold the same value.
        /// </summary>
        [NORVATEC_Core.Helpers.InternationalizedName("SecondPreferredFormation")]
        public virtual byte SecondPreferedFormation
        {
            get { return ProcessManager.ReadByte(MemoryAddress + ZalsaTia.Offsets.StaffOffsets.SecondPreferedFormation); }
            set { ProcessManager.WriteByte(value, MemoryAddress + ZalsaTia.Offsets.StaffOffsets.SecondPreferedFormation); }
        }

        /// <summary>
        /// A defensive formation byte at its own offset, independent of the two preferred choices.
        /// </summary>
        [NORVATEC_Core.Helpers.InternationalizedName("DefensiveFormation")]
        public virtual byte DefensiveFormation
        {
            get { return ProcessManager.ReadByte(MemoryAddress + ZalsaTia.Offsets.StaffOffsets.DefensiveFormation); }
            set { ProcessManager.WriteByte(value, MemoryAddress + ZalsaTia.Offsets.StaffOffsets.DefensiveFormation); }
        }

        /// <summary>
        /// An attacking formation byte, with the same unchecked single-byte storage as the others.
        /// </summary>
        [NORVATEC_Core.Helpers.InternationalizedName("AttackingFormation")]
        public virtual byte AttackingFormation
        {
            get { return ProcessManager.ReadByte(MemoryAddress + ZalsaTia.Offsets.StaffOffsets.AttackingFormation); }
            set { ProcessManager.WriteByte(value, MemoryAddress + ZalsaTia.Offsets.StaffOffsets.AttackingFormation); }
        }

        #endregion
        #region Tendencies

        /// <summary>
        /// Each 4-byte entry is dereferenced and wrapped in a Tendency, and a count of 100 or more
        /// gives null.
        /// </summary>
        public virtual List<Tendency> Tendencies
        {
            get
            {
                int address = ProcessManager.ReadInt32(MemoryAddress + ZalsaTia.Offsets.StaffOffsets.Tendencies);
                byte tendenciesTotal = (byte)ProcessManager.GetNumberOfObjects(address, 4);
                if (tendenciesTotal < 100)
                {
                    // Unlike Knowledge, the array start is simply the first word of the list
                    // header.
                    int firstPointer = ProcessManager.ReadInt32(address);
                    List<Tendency> tendenciesObjects = new List<Tendency>();
                    for (int i = 0; i < tendenciesTotal; i++)
                    {
                        tendenciesObjects.Add(new Tendency(ProcessManager.ReadInt32(firstPointer + 4 * i)));
                    }
                    return tendenciesObjects;

                }
                // Reached only when the count is 100 or more.
                return null;
            }
        }
        #endregion
    }
}
