/*
 * Wraps one player record that lives in another process's memory: nearly every property reads or
 * writes through ProcessManager at this.MemoryAddress plus a PlayerOffsets value, so most reads
 * reflect memory at the moment of the call. The only values kept on the object are the rating and
 * the transfer and retirement flags. Contracts, relations, attribute blocks and lived-in countries
 * are reached by following pointers out of the record and wrapping each target address in another
 * game object. The editing methods (squad number, the UEFA registration, home-grown and
 * country-grown status) work by finding a slot in the relations array and retyping or repointing
 * it in place. Two export methods gather the same values into a semicolon-separated text file or
 * an XML file, using reflection over the attribute objects.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using ZalsaTia.Converters;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;
using ZalsaTia.Scouting;
using System.IO;
namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// The record holds an embedded person part: the Person base is built on that part, while
    /// MemoryAddress is reset to the record start. Instances order by DisplayedName through both
    /// CompareTo overloads.
    /// </summary>
    [Serializable]
    public class Player : Person, IComparable<Player>
    
    {
        /// <summary>
        /// Cached result of Scout.GetBestRatings. The PlayerRating getter fills it on first use and
        /// replaces it only after enough in-game time has passed. Setting it to null makes the next
        /// PlayerRating read compute a new rating.
        /// </summary>
        public PlayerRating _Rating;
        /// <summary>
        /// In-game date of the last rating computation. It holds DateTime.MinValue until
        /// PlayerRating is first read.
        /// </summary>
        private DateTime lastRatingCalculation;
        /// <summary>
        /// These two fields give a once-only cache for isTransfering: after the first read,
        /// _isTransferLido stays true and _isTransfer is returned unchanged for the object's
        /// lifetime, even if the transfer data in memory later changes.
        /// </summary>
        private bool _isTransferLido = false;
        private bool _isTransfer = false;
        /// <summary>
        /// The same once-only cache, used by isRetiring. A Player object created before a
        /// retirement is announced keeps reporting its first answer.
        /// </summary>
        private bool _isRetiringLido = false;
        private bool _isRetiring = false;
        /// <summary>
        /// memoryAddress is the start of the player record. The base receives memoryAddress +
        /// PlayerOffsets.PersonMemoryAddress, so Person members read the embedded person part. For
        /// example, a record at 5000 with a person offset of 8 gives a Person that reads from 5008.
        /// </summary>
        public Player(int memoryAddress)
            : base(memoryAddress + PlayerOffsets.PersonMemoryAddress)
        {
            // Assigning MemoryAddress after the base constructor runs makes every player-level
            // offset below count from the record start, whatever value the base constructor
            // stored.
            this.MemoryAddress = memoryAddress;
        }

        /// <summary>
        /// Gets Or Sets the team this player is playing for
        /// </summary>
        [ReadOnly(true)]
        public virtual int TeamAddress
        {
            // Reads the raw 32-bit team pointer. Number, DaysInCountry and the home-grown methods
            // treat a value of 0 or less as "no team".
            get
            {
                return ProcessManager.ReadInt32(this.MemoryAddress + PlayerOffsets.TeamAddress);
            }
            set
            {
                ProcessManager.WriteInt32(value, this.MemoryAddress + PlayerOffsets.TeamAddress);
            }
        }
        /// <summary>
        /// Gets Or Sets the general information for this player 
        /// </summary>
        public virtual String Information
        {
            // Neither accessor touches process memory. The getter always yields an empty string,
            // and the setter discards its value.
            get
            {
                return "";
            }
            set
            {
            }
        }
        /// <summary>
        /// Adds up fixed weights for each status that holds: 10 for a contract with non-zero
        /// Happiness, 20 for a pending transfer, 30 for retiring, 40 for banned and 50 for injured.
        /// For example, a player who is banned and injured with no other status scores 40 + 50 =
        /// 90. A player with no status scores 0.
        /// </summary>
        public int getInformationValue
        {
            get
            {
                int ret = 0;
                // Contract builds a new wrapper on every access, so this nested check reads the
                // contract pointer from memory up to three times.
                if (HasContract)
                    if (this.Contract != null)
                        if (this.Contract.Happiness != 0)

                            ret += 10;
                // isTransfering and isRetiring are cached per object. Their contribution therefore
                // stays fixed after the first read, while the banned and injured parts are read
                // fresh each time.
                if (isTransfering)
                    ret += 20;
                if (isRetiring)
                    ret += 30;
                if (this.IsBanned)
                    ret += 40;
                if (this.IsInjured)
                    ret += 50;
                return ret;
            }
        }
        /// <summary>
        /// Casts the argument to Player, so any other type throws InvalidCastException. A null
        /// argument casts without error but then throws when its DisplayedName is read.
        /// </summary>
        public override int CompareTo(object obj)
        {
            Player compTo = (Player)obj;
            return this.DisplayedName.CompareTo(compTo.DisplayedName);
        }

        /// <summary>
        /// String.CompareTo uses the current culture's rules, so the sort order of names with
        /// accents or special letters can depend on the machine's culture settings.
        /// </summary>
        public int CompareTo(Player obj2)
        {
            return this.DisplayedName.CompareTo(obj2.DisplayedName);
        }

        /// <summary>
        /// Walks the sort columns from GetSortColumnList in order and lets the first column with a
        /// non-zero result decide. Only the "DisplayedName" column assigns values; other column
        /// names leave valueX and valueY as they were. Any exception during the walk is caught, and
        /// the pair is then reported as equal.
        /// </summary>
        public override int Compare(object x, object y)
        {
            try
            {
                Player p_x = (Player)x;
                Player p_y = (Player)y;
                object valueX = null;
                object valueY = null;
                int toRet = 0;
                foreach (string item in GetSortColumnList())
                {
                    // Each supported column name needs its own case here, loading the two values
                    // to compare before the direction check below.
                    switch (item)
                    {

                            
                        case "DisplayedName":
                            valueX = p_x.DisplayedName;
                            valueY = p_y.DisplayedName;
                            break;
                        
                    }
                    // A sortColumns entry of 0 means ascending. Any other value negates the string
                    // comparison to give descending order. For example, "Adams" against "Baker"
                    // yields a negative number ascending and a positive one descending.
                    if ((int)sortColumns[item] == 0)
                    {
                        // Strings use culture-aware String.Compare. Any other value is unboxed as
                        // int and compared by subtraction, which gives only the sign and size of
                        // the difference.
                        if (valueX is String)
                            toRet = String.Compare((String)valueX, (String)valueY);
                        else
                            toRet = (int)valueX - (int)valueY;
                    }
                    else
                    {
                        toRet = -1 * String.Compare((String)valueX, (String)valueY);
                    }
                    // A tie on this column falls through to the next one in the list. When every
                    // column ties, 0 is returned.
                    if (toRet != 0)
                        break;
                }
                return toRet;
            }
            catch (Exception)
            {

                // Returning 0 on any failure keeps a sort running instead of aborting it, at the
                // cost of treating the failed pair as equal.
                return 0;
            }
        }
        
        /// <summary>
        /// Pointer to a block that holds both the injury flag byte (at InjuryFromAddress) and the
        /// ban flag byte (at BanFromAddress). It is re-read on every use.
        /// </summary>
        private int InjuryAddress
        {
            get
            {
                return ProcessManager.ReadInt32(this.MemoryAddress + PlayerOffsets.InjuryAddress);
            }
        }
        /// <summary>
        /// Gets or sets if the person is injured
        /// </summary>
        public virtual bool IsInjured
        {
            get
            {
                // Only a byte value of exactly 1 counts as injured; 0 or any other value reads as
                // not injured.
                byte isBuggedChar = ProcessManager.ReadByte(InjuryAddress + PlayerOffsets.InjuryFromAddress);
                if (isBuggedChar == 1)
                    return true;
                else
                    return false;
            }
            // Assigning false writes 0 to the flag byte. Assigning true changes nothing, so this
            // setter can clear an injury but never create one.
            set
            {
                if (value == false)
                    ProcessManager.WriteByte(0, InjuryAddress + PlayerOffsets.InjuryFromAddress);
            }
        }
        /// <summary>
        /// Gets Or Sets Player Injury
        /// </summary>
        public virtual PlayerInjury PlayerInjury
        {
            get
            {
                // The injury object is built only while the flag byte says injured; otherwise the
                // result is null.
                if (this.IsInjured)
                {
                    // The word 4 bytes before the flag byte is a pointer. It is followed twice,
                    // and the second result is the address handed to PlayerInjury.
                    int injuryAdd = InjuryAddress + PlayerOffsets.InjuryFromAddress - 4;
                    injuryAdd = ProcessManager.ReadInt32(injuryAdd);
                    injuryAdd = ProcessManager.ReadInt32(injuryAdd);
                    PlayerInjury ret = new PlayerInjury(injuryAdd);
                    return ret;
                }
                return null;

            }
        }
        /// <summary>
        /// Gets or sets if the person is banned
        /// </summary>
        public virtual bool IsBanned
        {
            get
            {
                // The ban flag sits in the same block as the injury flag, at a different offset.
                // As with injuries, only the value 1 reads as true.
                byte isBuggedChar = ProcessManager.ReadByte(InjuryAddress + PlayerOffsets.BanFromAddress);
                if (isBuggedChar == 1)
                    return true;
                else
                    return false;
            }
            // Like IsInjured, this setter only clears. Assigning true leaves memory unchanged.
            set
            {
                if (value == false)
                    ProcessManager.WriteByte(0, InjuryAddress + PlayerOffsets.BanFromAddress);
            }
        }

        /// <summary>
        /// Gets the person nations, with all nationalities
        /// </summary>
        public virtual String Nationalities
        {
            // Joins the names from NationalitiesList with commas and no spaces, main nation first.
            // A player with no nations gives an empty string.
            get
            {
                List<ZalsaTia.GameObjects.Nation> nations = this.NationalitiesList;
                String natStr = "";
                int i = 0;
                foreach(ZalsaTia.GameObjects.Nation nat in nations)
                {
                    // The counter keeps a comma from appearing before the first name. Two nations
                    // named A and B give "A,B", and one nation gives just "A".
                    if (i == 0)
                    {
                        natStr += nat.Name;
                    }
                    else
                    {
                        natStr += "," + nat.Name;
                    }
                    i++;
                }
                return natStr;
            }
        }

        /// <summary>
        /// Get Or set the person current ability
        /// </summary> 
        public virtual short CA
        {
            // Reads a signed 16-bit value at PlayerOffsets.Ca. The setter writes the given short
            // as-is, with no clamping.
            get
            {
                return ProcessManager.ReadInt16(this.MemoryAddress + PlayerOffsets.Ca);
            }
            set
            {
                ProcessManager.WriteInt16(value, this.MemoryAddress + PlayerOffsets.Ca);
            }
        }
        /// <summary>
        /// Get Or set the person potential ability
        /// </summary> 
        public virtual short PA
        {
            // Reads a signed 16-bit value at PlayerOffsets.Pa. ExportToCSV subtracts CA from this
            // value for its difference column.
            get
            {
                return ProcessManager.ReadInt16(this.MemoryAddress + PlayerOffsets.Pa);
            }
            set
            {
                ProcessManager.WriteInt16(value, this.MemoryAddress + PlayerOffsets.Pa);
            }
        }
        /// <summary>
        /// Gets or sets the value of this person
        /// </summary>
        public virtual int Value
        {
            // Memory holds the amount in game currency. The getter converts it to the currency
            // chosen for display, and the setter converts back before writing, so callers always
            // work in the display currency.
            get
            {
                return CurrencyConverter.ConvertToUsedCurrency(ProcessManager.ReadInt32(this.MemoryAddress + PlayerOffsets.Value));
            }
            set
            {
                ProcessManager.WriteInt32(CurrencyConverter.ConvertToGameCurrency(value), this.MemoryAddress + PlayerOffsets.Value);
            }
        }
        /// <summary>
        /// Gets or sets the asking value of this person
        /// </summary>
        public virtual int AskValue
        {
            // Uses the same two-way currency conversion as Value. Both exports write this value as
            // the price.
            get
            {
                return CurrencyConverter.ConvertToUsedCurrency(ProcessManager.ReadInt32(this.MemoryAddress + PlayerOffsets.AskValue));
            }
            set
            {
                ProcessManager.WriteInt32(CurrencyConverter.ConvertToGameCurrency(value), this.MemoryAddress + PlayerOffsets.AskValue);
            }
        }
        /// <summary>
        /// Gets or sets the joined club date of this person
        /// </summary>
        public virtual DateTime JoinedClubDate
        {
            // The date decoding and encoding are left to ProcessManager.ReadDateTime and
            // WriteDateTime.
            get
            {
                return ProcessManager.ReadDateTime(this.MemoryAddress + PlayerOffsets.DateJoinedClub);
            }
            set
            {
                ProcessManager.WriteDateTime(value, this.MemoryAddress + PlayerOffsets.DateJoinedClub);
            }
        }
        /// <summary>
        /// Gets Or Sets the Fitness of this player
        /// </summary>
       
        public virtual short Fitness
        {
            // Fitness is a raw 16-bit value. GameCondition weights it at 14% against Condition's
            // 86%.
            get
            {
                return ProcessManager.ReadInt16(this.MemoryAddress + PlayerOffsets.Fitness);
            }
            set
            {
                ProcessManager.WriteInt16(value, this.MemoryAddress + PlayerOffsets.Fitness);
            }
        }
        /// <summary>
        /// Gets Or Sets the Condition of this player
        /// </summary>
        public virtual short Condition
        {
            // Condition is a raw 16-bit value. GameCondition uses it as the dominant part of its
            // weighted result.
            get
            {
                return ProcessManager.ReadInt16(this.MemoryAddress + PlayerOffsets.Condition);
            }
            set
            {
                ProcessManager.WriteInt16(value, this.MemoryAddress + PlayerOffsets.Condition);
            }
        }
        /// <summary>
        /// Gets the condition of this player in the game
        /// </summary>
        public short GameCondition
        {
            get
            {
                {
                    // Weights Condition at 0.86 and Fitness at 0.14, then divides by 100 and
                    // rounds. For example, Condition 9000 and Fitness 8000 give (7740 + 1120) /
                    // 100 = 88.6, which rounds to 89. Math.Round rounds halves to even, so 88.5
                    // becomes 88.
                    short gameCondition = (short)Math.Round(((this.Condition * (0.86)) + (this.Fitness * (0.14))) / (100.00));
                    return gameCondition;
                }

            }
        }
        /// <summary>
        /// Gets Or Sets the Jadeness of this player
        /// </summary>
        public virtual short Jadeness
        {
            get
            {
                // Raw signed 16-bit value at PlayerOffsets.Jadeness, read and written with no
                // conversion.
                return ProcessManager.ReadInt16(this.MemoryAddress + PlayerOffsets.Jadeness);
            }
            set
            {
                ProcessManager.WriteInt16(value, this.MemoryAddress + PlayerOffsets.Jadeness);
            }
        }
        /// <summary>
        /// Gets or sets the person height
        /// </summary>
        public virtual byte Height
        {
            // Height and Weight are single bytes, so they hold 0 to 255. Larger values cannot be
            // assigned without a cast that wraps them.
            get
            {
                return ProcessManager.ReadByte(this.MemoryAddress + PlayerOffsets.Height);
            }
            set
            {
                ProcessManager.WriteByte(value, this.MemoryAddress + PlayerOffsets.Height);
            }
        }
        /// <summary>
        /// Gets or sets the person weight
        /// </summary>
        public virtual byte Weight
        {
            get
            {
                return ProcessManager.ReadByte(this.MemoryAddress + PlayerOffsets.Weight);
            }
            set
            {
                ProcessManager.WriteByte(value, this.MemoryAddress + PlayerOffsets.Weight);
            }
        }
        /// <summary>
        /// Gets or sets the person morale
        /// </summary>
        public virtual byte Morale
        {
            get
            {
                // Morale is a single unsigned byte written exactly as given.
                return ProcessManager.ReadByte(this.MemoryAddress + PlayerOffsets.Morale);
            }
            set
            {
                ProcessManager.WriteByte(value, this.MemoryAddress + PlayerOffsets.Morale);
            }
        }
        public String AllNames
        {
            get
            {
                // Joins first name, last name and nickname with single spaces, so an empty
                // nickname leaves a trailing space.
                return this.FirstName + " " + this.LastName + " " + this.Nickname;
            }
        }

        /// <summary>
        /// Returns DisplayedName, matching the key both CompareTo overloads sort by.
        /// </summary>
        public override string ToString()
        {
            return this.DisplayedName;
        }
        /// <summary>
        /// Gets Or Sets the World Reputation of this player
        /// </summary>
        public virtual short WorldReputation
        {
            // The three reputation values are independent signed 16-bit fields. Writing one does
            // not change the others.
            get
            {
                return ProcessManager.ReadInt16(this.MemoryAddress + PlayerOffsets.WorldReputation);
            }
            set
            {
                ProcessManager.WriteInt16(value, this.MemoryAddress + PlayerOffsets.WorldReputation);
            }
        }

        public virtual short CurrentReputation
        {
            get
            {
                return ProcessManager.ReadInt16(this.MemoryAddress + PlayerOffsets.CurrentReputation);
            }
            set
            {
                ProcessManager.WriteInt16(value, this.MemoryAddress + PlayerOffsets.CurrentReputation);
            }
        }

        public virtual short HomeReputation
        {
            get
            {
                return ProcessManager.ReadInt16(this.MemoryAddress + PlayerOffsets.HomeReputation);
            }
            set
            {
                ProcessManager.WriteInt16(value, this.MemoryAddress + PlayerOffsets.HomeReputation);
            }
        }
        /// <summary>
        /// Pointer to an array of contract pointers. The byte 4 bytes past this field is the array
        /// length (NumberOfContracts). Contract reads the first element and LoanContract the
        /// second.
        /// </summary>
        [ReadOnly(true)]
        public int ContractAddress
        {
            get
            {
                return ProcessManager.ReadInt32(this.MemoryAddress + PlayerOffsets.ContractAddress);
            }
            set
            {
                ProcessManager.WriteInt32(value, this.MemoryAddress + PlayerOffsets.ContractAddress);
            }
        }        
        /// <summary>
        /// Determine if this person has a future contract
        /// </summary>
        public virtual bool HasFutureContract
        {
            get
            {
                // FutureContract can return null, unlike Contract and LoanContract, so the null
                // check comes before IsNull.
                if (this.FutureContract != null && this.FutureContract.IsNull == false)
                    return true;
                return false;
            }
        }
        /// <summary>
        /// Determine if this person has a contract
        /// </summary>
        public virtual bool HasContract
        {
            get
            {
                // Contract never returns null, so the IsNull check is what tells a real contract
                // apart from the placeholder.
                if (this.Contract != null && this.Contract.IsNull == false)
                    return true;
                return false;
            }
        }
        /// <summary>
        /// Determine if this person has a loan contract
        /// </summary>
        public virtual bool HasLoanContract
        {
            get
            {
                // LoanContract returns the same kind of placeholder as Contract when there is no
                // second slot, so IsNull decides the result here too.
                if (this.LoanContract != null && this.LoanContract.IsNull == false)
                    return true;
                return false;
            }
        }
        /// <summary>
        /// Gets or sets the contract for this person
        /// </summary>
        public virtual Contract Contract
        {
            get
            {
                // A zero pointer gives a Contract built on -1 instead of null. Callers therefore
                // need HasContract or IsNull, not a null check. Each access builds a new wrapper
                // from memory.
                int contractAddress = ContractAddress;
                if (contractAddress != 0)
                {
                    Contract ontract = new Contract(ProcessManager.ReadInt32(contractAddress));
                    return ontract;
                }
                else
                    return new Contract(-1);
            }
        }
        /// <summary>
        /// Gets or sets the loan contract for this person if there are any
        /// </summary>
        public virtual Contract LoanContract
        {
            get
            {
                int contractAddress = ContractAddress;
                // The loan contract is the second element of the contract array. It is read only
                // when the array pointer is non-zero and the count byte is at least 2. For
                // example, a count of 1 yields the placeholder Contract(-1).
                byte totalContract = ProcessManager.ReadByte(this.MemoryAddress + PlayerOffsets.ContractAddress + 4);
                if (contractAddress != 0 && totalContract >= 2)
                {
                    Contract ontract = new Contract(ProcessManager.ReadInt32((contractAddress + 4)));
                    return ontract;
                }
                else
                    return new Contract(-1);
            }
        }


        /// <summary>
        /// Gets or sets the total number of contracts for this person
        /// </summary>
        [ReadOnly(true)]
        public byte NumberOfContracts
        {
            // Shares its byte with the count LoanContract checks. The setter changes only the
            // count, not the array it describes.
            get
            {
                return ProcessManager.ReadByte(this.MemoryAddress + PlayerOffsets.ContractAddress + 4);
            }
            set
            {
                ProcessManager.WriteByte(value, this.MemoryAddress + PlayerOffsets.ContractAddress + 4);
            }
        }
        /// <summary>
        /// Gets or sets the relation address for this player
        /// </summary>
        [ReadOnly(true)]
        private int RelationsAddress
        {
            // Two reads are needed: the record holds a pointer to a relations header, and the
            // header's first word points at the relation element array. Other members use the same
            // header: +4 is the count, +5 the capacity, +24 the lived-in countries pointer and +28
            // their count.
            get
            {
                {
                    int r_address = ProcessManager.ReadInt32(this.MemoryAddress + PlayerOffsets.RelationsAddress);
                    return ProcessManager.ReadInt32(r_address);
                }

            }
        }
        
        /// <summary>
        /// Length of the relation array
        /// </summary>
        public virtual byte RelationsTotal
        {
            get
            {
                // The relation count is one byte at header + 4, so at most 255 entries can be
                // described. The setter writes that byte without moving any elements.
                int r_address = ProcessManager.ReadInt32(this.MemoryAddress + PlayerOffsets.RelationsAddress);
                return ProcessManager.ReadByte(r_address + 4);
            }
            set
            {
                int r_address = ProcessManager.ReadInt32(this.MemoryAddress + PlayerOffsets.RelationsAddress);
                ProcessManager.WriteByte(value, r_address + 4);
            }
        }
        public virtual byte MaxRelations
        {
            get
            {
                // Capacity byte at header + 5. AddNewRelation compares the count against it before
                // using the next slot.
                int r_address = ProcessManager.ReadInt32(this.MemoryAddress + PlayerOffsets.RelationsAddress);
                return ProcessManager.ReadByte(r_address + 5);
            }

        }
        /// <summary>
        /// Appends a relation in the first unused slot when the count is below capacity. It needs a
        /// non-zero Flag copied from an existing relation, taken first from this player's first
        /// relation and otherwise from the first player in ObjectManager.Players that has
        /// relations. It returns null when the array is full or no non-zero template Flag is found.
        /// </summary>
        public virtual Relation AddNewRelation()
        {
            int totalRelations = this.RelationsTotal;
            if (totalRelations < this.MaxRelations)
            {
                int rel_array_address = this.RelationsAddress;
                // Slots are laid out back to back. With a RelationSize of 12, the stride the
                // Relations getter uses, three existing entries put the new slot at array + 36.
                int newRelAddress = rel_array_address + RelationOffsets.RelationSize * totalRelations;
                int lastChar = 0;
                Relation repRel = null;
                if (this.Relations.Count > 0)
                {

                    repRel = this.Relations[0];
                    if (repRel != null)
                    {
                        lastChar = repRel.Flag;
                    }
                }
                if (repRel == null)
                {
                    // Falls back to a scan of every known player, reading each one's relations
                    // from memory until one has entries. On a large player list this can take
                    // noticeable time.
                    Player player = ObjectManager.Players.Find(p => p.Relations != null && p.Relations.Count > 0);
                    if (player != null)
                    {
                        repRel = player.Relations[0];
                        if (repRel != null)
                            lastChar = repRel.Flag;
                    }
                }
                // A Flag of 0 means no template was found, and nothing is written.
                if (lastChar > 0)
                {
                    Relation newRel = new Relation(newRelAddress);
                    newRel.Type = RelationType.LikesPerson;
                    newRel.ObjectAddress = 0;
                    newRel.Flag = lastChar;
                    // The count is raised only after the new slot's type, object and flag are
                    // written, so the count never covers a slot whose fields are still unset.
                    this.RelationsTotal++;
                    return newRel;
                }
                else return null;
            }
            else
                return null;
        }
        public virtual List<Relation> Relations
        {
            get
            {

                // Reads the header pointer directly. The element array pointer is then taken from
                // the header's first word.
                int r_address = ProcessManager.ReadInt32(this.MemoryAddress + PlayerOffsets.RelationsAddress);

                int totalRelation = this.RelationsTotal;
                // A count of 100 or more is taken as an unusable header, and the result is null,
                // not an empty list. Callers check for null before use.
                if (totalRelation < 100)
                {
                    int reltortaddress = ProcessManager.ReadInt32(r_address);
                    List<Relation> relationList = new List<Relation>();
                    for (int i = 0; i < totalRelation; i++)
                    {
                        // Each relation occupies 12 bytes inside the array, so entry i starts at
                        // array + 12 * i. A new list of wrappers is built on every read.
                        relationList.Add(new Relation(reltortaddress + 12 * i));
                    }
                    return relationList;
                }
                return null;
            }
        }
        public PlayerRating PlayerRating
        {
            get
            {
                // The first read computes the rating from a PlayerStatic snapshot and stamps the
                // current in-game date.
                if (_Rating == null)
                {
                    PlayerStatic sp = new PlayerStatic(this);
                    lastRatingCalculation = Global.IngameDate;
                    _Rating = Scout.GetBestRatings(ref sp);
                    sp = null;
                    return _Rating;
                }
                else
                {
                    // The tick difference is turned into a DateTime counted from year 1, so Month
                    // is 1 plus the whole months elapsed and Year is 1 plus the whole years. For
                    // example, 100 days gives day 11 of month 4, so a recompute happens; 80 days
                    // gives month 3, so the cache is kept. If the in-game date is earlier than the
                    // stamp, the difference is negative and the DateTime constructor throws.
                    DateTime elapsedTime = new DateTime(Global.IngameDate.Ticks - lastRatingCalculation.Ticks);
                    // Month above 3 means at least three full months have elapsed, and Year above
                    // 1 means at least a full year.
                    if (elapsedTime.Month > 3 || elapsedTime.Year > 1)
                    {
                        PlayerStatic sp = new PlayerStatic(this);
                        lastRatingCalculation = Global.IngameDate;
                        _Rating = Scout.GetBestRatings(ref sp);
                        sp = null;
                        return _Rating;
                    }
                    return _Rating;
                }
            }
        }

        /// <summary>
        /// Not cached: every call builds a new snapshot and asks Scout for the rating at the given
        /// position.
        /// </summary>
        public PlayerPositionalRating PlayerPositionalRating(EnumPlayerPositions pos)
        {
            PlayerStatic sp = new PlayerStatic(this);
            return Scout.getPositionalPositionRating(sp, pos);
        }
       /// <summary>
       /// Gets or sets the attributes address in memory
       /// </summary>
        private int AttributesAddress
        {
            get
            {
                // All the attribute groups and both position views wrap this same block address,
                // each reading its own fields. The pointer is re-read on every access.
                return ProcessManager.ReadInt32(this.MemoryAddress + PlayerOffsets.SkillsAddress);
            }
        }

        /// <summary>
        /// Gets or sets the personality address in memory for this player
        /// </summary>
        private int PersonalityAddress
        {
            get
            {
                // Personality traits live in a separate block, reached through its own pointer
                // field instead of the attributes block.
                return ProcessManager.ReadInt32(this.MemoryAddress + PlayerOffsets.PersonalityAddress);
            }
        }
        /// <summary>
        /// Gets or sets the GoalKeeper Attributes from a player
        /// </summary>
        public virtual GoalKeeperAttributes GoalKeeperAttributes
        {
            get
            {
                // Each attribute-group getter builds a new wrapper on every access. Code that
                // reads many properties in a row, as the exports do, re-reads the pointer each
                // time.
                return new GoalKeeperAttributes(AttributesAddress);
            }

        }
        /// <summary>
        /// Gets or sets the Mental Attributes from a player
        /// </summary>
        public virtual MentalAttributes MentalAttributes
        {
            get
            {

                return new MentalAttributes(AttributesAddress);
            }

        }
        /// <summary>
        /// Gets or sets the Physical Attributes from a player
        /// </summary>
        public virtual PhysicalAttributes PhysicalAttributes
        {
            get
            {
                return new PhysicalAttributes(AttributesAddress);
            }

        }
        /// <summary>
        /// Gets or sets the Hidden Attributes from a player
        /// </summary>
        public virtual HiddenAttributes HiddenAttributes
        {
            get
            {

                return new HiddenAttributes(AttributesAddress);
            }

        }
        /// <summary>
        /// Gets or sets the Technical Attributes from a player
        /// </summary>
        public virtual TechnicalAttributes TechnicalAttributes
        {
            get
            {
                return new TechnicalAttributes(AttributesAddress);
            }

        }
        /// <summary>
        /// Gets or sets the Positional Attributes from a player
        /// </summary>
        public virtual Positions Positions
        {
            get
            {
                return new Positions(AttributesAddress);
            }

        }
        /// <summary>
        /// Gets or sets the Positional Attributes from a player
        /// </summary>
        public virtual NewPositions NewPositions
        {
            get
            {
                return new NewPositions(AttributesAddress);
            }
        }

        /// <summary>
        /// Gets or sets the SocialAttributes from a player
        /// </summary>
        public virtual PersonalityAttributes PersonalityAttributes
        {
            get
            {
                return new PersonalityAttributes(this.PersonalityAddress);
            }

        }

        /// <summary>
        /// Gets or sets the preferred moveis of this player
        /// </summary>
        public virtual Int64 PreferedMoves
        {
            // A 64-bit mask with one bit for each preferred move. HasPreferedMove and the XML
            // export read single bits from it.
            get
            {
                return ProcessManager.ReadInt64(this.MemoryAddress + PlayerOffsets.PreferedMoves);
            }
            set
            {
                ProcessManager.WriteInt64(value, this.MemoryAddress + PlayerOffsets.PreferedMoves);
            }
        }
        /// <summary>
        /// Determines if this player has the desired prefered bit
        /// </summary>
        /// <param name="bitIndex"></param>
        /// <returns></returns>
        public bool HasPreferedMove(int bitIndex)
        {
            /* Convert the decimal to binar*/
            Int64 index = (Int64)Math.Pow(2, bitIndex - 1);

            // bitIndex counts from 1: bitIndex 1 tests mask 1 and bitIndex 3 tests mask 4. For
            // example, a stored value of 5 (binary 101) has bits 1 and 3 but not bit 2. A bitIndex
            // of 0 gives mask 0, and the test is then true.
            Int64 playMoves = PreferedMoves;
            Int64 result = playMoves & index;
            if (result == index)
                return true;

            return false;
        }
        /// <summary>
        /// Gets or sets the Sell And Buy Clausule from this person
        /// </summary>
        public virtual int Clausules_MinimumFeeRelease
        {
            get
            {
                // Returns the value of the first clause of type SellBuy on the main contract. It
                // returns -1 when there is no contract, no clause list, an empty list or no
                // SellBuy clause. Contract is rebuilt from memory for each of these reads.
                if (this.HasContract && this.Contract != null && this.Contract.Clausules != null)
                {
                    List<Clausule> clausules = this.Contract.Clausules;
                    if (clausules.Count > 0)
                    {
                        foreach (Clausule cl in clausules)
                        {
                            if (cl.Type == ClausuleType.SellBuy)
                            {
                                return cl.Value;
                            }
                        }

                        return -1;
                    }
                }
                return -1;
            }

        }
        public Transfer Transfer
        {
            get
            {
                // Built on the person part of the record, PersonMemoryAddress, not on the player
                // record start. A new Transfer is made on every access.
                Transfer transfer = new Transfer(PersonMemoryAddress);
                return transfer;
            }
        }
        /// <summary>
        /// Gets if this person has a transfer pending
        /// </summary>
        public bool isTransfering
        {
            get
            {
                // Computed only on the first read, as described at the cache fields. A transfer
                // counts as pending only when both the Date and the Details of the Transfer are
                // non-null.
                if (!_isTransferLido)
                {
                    _isTransferLido = true;
                    if (this.Transfer != null && this.Transfer.Date != null && Transfer.Details != null)
                        _isTransfer = true;
                    else
                        _isTransfer = false;
                }
                return _isTransfer; 
            }
        }
        /// <summary>
        /// Gets or sets the Future Contract Address
        /// </summary>
        [ReadOnly(true)]
        public int FutureContractAddress
        {
            // The future-contract area has three pointer slots at +0, +4 and +8. The getter
            // reports only the middle one, while the setter writes the same value to all three.
            // For example, assigning 0 clears every slot, after which FutureContract returns null.
            get
            {
                return ProcessManager.ReadInt32(this.MemoryAddress + PlayerOffsets.FutureContractAddress + 4);
            }
            set
            {

                ProcessManager.WriteInt32(value, this.MemoryAddress + PlayerOffsets.FutureContractAddress);
                ProcessManager.WriteInt32(value, this.MemoryAddress + PlayerOffsets.FutureContractAddress + 4);
                ProcessManager.WriteInt32(value, this.MemoryAddress + PlayerOffsets.FutureContractAddress + 8);
            }

        }
        /// <summary>
        /// Gets or sets the future transf status
        /// </summary>
        public byte FutureTransferStatus
        {
            // The byte at +12 is also the lowest byte of the 32-bit count that ContractOffer reads
            // from the same place, so writing it changes that count.
            get
            {
                return ProcessManager.ReadByte(this.MemoryAddress + PlayerOffsets.FutureContractAddress + 12);
            }
            set
            {
                ProcessManager.WriteByte(value, this.MemoryAddress + PlayerOffsets.FutureContractAddress + 12);
            }
        }

        /// <summary>
        /// Gets or sets the Future contract
        /// </summary>
        public Contract FutureContract {
            get
            {

                // Tries the three slots in order and uses the first positive one. The slot word,
                // the word it points at and the word that one points at are read in turn, and the
                // last is the contract's address. A slot with the high bit set counts as empty
                // because of the > 0 test. Null is returned when no slot qualifies.
                int cont_address = ProcessManager.ReadInt32(this.MemoryAddress + PlayerOffsets.FutureContractAddress);
                if (cont_address > 0)
                {
                    cont_address = ProcessManager.ReadInt32(cont_address);
                    Contract contract = new Contract(ProcessManager.ReadInt32(cont_address));
                    return contract;
                }
                cont_address = ProcessManager.ReadInt32(this.MemoryAddress + PlayerOffsets.FutureContractAddress + 4);
                if (cont_address > 0)
                {
                    cont_address = ProcessManager.ReadInt32(cont_address);
                    Contract contract = new Contract(ProcessManager.ReadInt32(cont_address));
                    return contract;
                }
                cont_address = ProcessManager.ReadInt32(this.MemoryAddress + PlayerOffsets.FutureContractAddress + 8);          
                if (cont_address > 0)
                {
                    cont_address = ProcessManager.ReadInt32(cont_address);
                    Contract contract = new Contract(ProcessManager.ReadInt32(cont_address));
                    return contract;
                }
                return null;

            }
        }
        /// <summary>
        /// Collects offered contracts that belong to this person. The slot at +0 points to an array
        /// of entry pointers, and the 32-bit value at +12 holds their number.
        /// </summary>
        public List<Contract> ContractOffer {
            get
            {
                
                int cont_address = ProcessManager.ReadInt32(this.MemoryAddress + PlayerOffsets.FutureContractAddress);
                int n_contracts = ProcessManager.ReadInt32(this.MemoryAddress + PlayerOffsets.FutureContractAddress + 12);
                List<Contract> ret = null;
                // Only counts from 1 to 99 are accepted; anything else yields null instead of an
                // empty list.
                if (n_contracts > 0 && n_contracts < 100)
                {
                    ret = new List<Contract>();
                    for (int i = 0; i < n_contracts; i++)
                    {

                        // Each entry holds a contract address 4 bytes in. The contract is kept
                        // only if its PersonPointer matches this player's person part, so the list
                        // can be shorter than the count.
                        int cont = ProcessManager.ReadInt32(cont_address + 4 * i);
                        Contract contract = new Contract(ProcessManager.ReadInt32(cont + 4));
                        if (contract.PersonPointer == this.PersonMemoryAddress)
                        {
                            ret.Add(contract);
                        }
                        else
                        {

                            // When the first try does not match, the entry's first word is
                            // followed one level further and the test at +4 is repeated. Entries
                            // that fail both times are skipped.
                            cont = ProcessManager.ReadInt32(cont);

                            contract = new Contract(ProcessManager.ReadInt32(cont + 4));
                            if (contract.PersonPointer == this.PersonMemoryAddress)
                                ret.Add(contract);
                        }
                    }
                }
                return ret;

            }
        }
        /// <summary>
        /// Gets the Contract ID to anount a retirement
        /// </summary>
        public int PlayerSID
        {
            get
            {
                // Reads a 32-bit value at PlayerOffsets.ContractId. RetireDate matches it against
                // each Retire entry's PlayerSID.
                return ProcessManager.ReadInt32(this.MemoryAddress + PlayerOffsets.ContractId);       }
        }
        /// <summary>
        /// Gets or sets the retire dates for next season
        /// </summary>
        public Retire RetireDate
        {
            get
            {
                    // Linear search of ObjectManager.RetireDates. It returns null when no entry
                    // carries this player's PlayerSID.
                    Retire ret = ObjectManager.RetireDates.Find(p => p.PlayerSID == this.PlayerSID);
                return ret;
            }

        }
        /// <summary>
        /// Gets if this player is retiring or not
        /// </summary>
        public bool isRetiring
        {
            get
            {
                // Like isTransfering, the answer is fixed on the first read. It is true only when
                // RetireDate found a matching entry.
                if (!_isRetiringLido)
                {
                    _isRetiringLido = true;
                    if (this.RetireDate != null)
                        _isRetiring = true;
                    else
                        _isRetiring = false;
                }
                return _isRetiring;
            }
        }
        /// <summary>
        /// Gets or sets if the player has declared for his nation
        /// </summary>
        [ReadOnly(true)]
        public virtual bool DeclaredForNation
        {
            get
            {
                // Only a byte value of 1 reads as declared. The setter always writes exactly 1 or
                // 0.
                byte flag = ProcessManager.ReadByte(this.MemoryAddress + PlayerOffsets.DeclaredForNation);
                if (flag == 1)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                {
                    ProcessManager.WriteByte(1, this.MemoryAddress + PlayerOffsets.DeclaredForNation);
                }
                else
                {
                    ProcessManager.WriteByte(0, this.MemoryAddress + PlayerOffsets.DeclaredForNation);
                }
            }
        }

        /// <summary>
        /// The flag is bit 0 of the InternationalRetirement byte. The setter flips that bit only
        /// when it differs from the requested value, so the other bits are kept. For example, a
        /// byte of 6 becomes 7 when set to true, and 7 returns to 6 when set to false.
        /// </summary>
        [ReadOnly(true)]
        public bool HasInternationalRetirement
        {
            get
            {
                if ((InternationalRetirement & 0x01) == 0)
                    return false;
                else
                    return true;
            }
            set
            {
                if (value == true)
                {
                    if ((InternationalRetirement & 0x01) == 0)
                        InternationalRetirement = (byte)(InternationalRetirement ^ (0x01));
                }
                else
                {
                    if ((InternationalRetirement & 0x01) == 1)
                        InternationalRetirement = (byte)(InternationalRetirement ^ (0x01));
                }
            }
        }

        /// <summary>
        /// Gets or sets the international rettitrement flag
        /// </summary>
        [ReadOnly(true)]
        public byte InternationalRetirement
        {
            get
            {
                // Uses the literal offset 0x148 instead of a PlayerOffsets entry. The word there
                // is a pointer, and the flag byte sits 4 bytes past its target.
                int nationAddress = ProcessManager.ReadInt32(this.MemoryAddress + 0x148);
                return ProcessManager.ReadByte(nationAddress + 4);
            }
            set
            {
                int nationAddress = ProcessManager.ReadInt32(this.MemoryAddress + 0x148);
                ProcessManager.WriteByte(value, nationAddress + 4);
            }
        }

        public int InternationalRetirementDateAddress
        {
            get
            {
                // Raw 32-bit word at offset 0x2C of the record, read and written with no
                // translation or dereference.
                return ProcessManager.ReadInt32(this.MemoryAddress + 0x2c);
            }
            set
            {
                ProcessManager.WriteInt32(value, this.MemoryAddress + 0x2c);
            }
        }
        /// <summary>
        /// Returns the list of the player's nationalities.
        /// The first index is always the main nation of the player
        /// </summary>
        public List<Nation> NationalitiesList
        {
            get
            {
                // The main nation is added only when NationAddress is non-zero. After it come the
                // targets of OtherNationality relations in relation order. If NationAddress is 0,
                // the list starts with those other nations instead.
                List<Nation> nations = new List<Nation>();
                if (this.NationAddress != 0)
                {
                    nations.Add(new Nation(NationAddress));
                }
                if (this.Relations != null)
                {
                    foreach (Relation rel in this.Relations)
                    {
                        if (rel.Type == RelationType.OtherNationality)
                        {
                            nations.Add(new Nation(rel.ObjectAddress));
                        }
                    }
                }
                return nations;

            }
        }
        /// <summary>
        /// Gets or sets the squad number for this player in the current team
        /// </summary>
        [ReadOnly(true)]
        public virtual sbyte Number
        {
            get
            {
                // With no team (an address of 0 or less), the getter returns -2 at once.
                int Team = this.TeamAddress;
                if (Team > 0)
                {
                    if (this.Relations != null && this.RelationsTotal > 0)
                    {
                        foreach (Relation rel in this.Relations)
                        {
                            // The first choice is a LeagueRegistration relation whose object is
                            // the current team. Its Value is cast to sbyte, so a stored 200 comes
                            // back as -56.
                            if (rel.Type == RelationType.LeagueRegistration && rel.ObjectAddress == Team)
                            {
                                return (sbyte)rel.Value;
                            }
                        }
                    }

                    // Without a matching registration, the loan contract's squad number wins over
                    // the main contract's. If neither exists, the result is -2.
                    if (this.HasLoanContract && this.LoanContract.IsNull == false)
                    {
                        return this.LoanContract.SquadNumber;
                    }
                    if (this.HasContract && this.Contract.IsNull == false)
                    {
                        return this.Contract.SquadNumber;
                    }
                    return -2;
                }


                return -2;
            }
            // Unlike the getter, the setter writes to every place that holds a number: the loan
            // contract and the main contract both receive the value when present, and then the
            // registration relation is updated.
            set
            {
                //let's find the relation number
                int TeamAdd = this.TeamAddress;
                if (TeamAdd > 0)
                {

                    if (this.HasLoanContract && this.LoanContract.IsNull == false)
                    {
                        this.LoanContract.SquadNumber = value;
                    }
                    if (this.HasContract && this.Contract.IsNull == false)
                    {
                        this.Contract.SquadNumber = value;
                    }
                    if (this.Relations != null && this.RelationsTotal > 0)
                    {
                        // Updates the LeagueRegistration relation for the current team. The sbyte
                        // becomes a byte, so -1 is stored as 255.
                        Relation r = this.Relations.Find(p => p.ObjectAddress == TeamAdd && p.Type == RelationType.LeagueRegistration);

                        if (r != null)
                        {
                            r.Value = (byte)value;
                        }
                        else
                        {
                            // Without a registration for this team, the first LeagueRegistration
                            // relation is repointed to the current team and given the number. This
                            // happens only when the team address is above 1000.
                            r = this.Relations.Find(p => p.Type == RelationType.LeagueRegistration);
                            if (r != null && TeamAdd > 1000)
                            {
                                r.ObjectAddress = TeamAdd;
                                r.Value = (byte)value;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Gets the list of languages this person speaks
        /// </summary>
        public LanguageSpoken[] Languages
        {
            get
            {
                // Filters the global LanguagesSpoken list by this player's person address. The
                // result is an empty array when nothing matches.
                return ObjectManager.LanguagesSpoken.FindAll(p => p.PlayerUsedAddress == PersonMemoryAddress).ToArray();
            }
        }
        /// <summary>
        /// Gets or sets the JoinedCountry for this player
        /// </summary>

        public virtual DateTime JoinedCountry
        {
            get
            {
                // Decoded and encoded through ProcessManager, like JoinedClubDate, but stored at
                // its own offset.
                return ProcessManager.ReadDateTime(this.MemoryAddress + PlayerOffsets.DateJoinedCountry);
            }
            set
            {
                ProcessManager.WriteDateTime(value, this.MemoryAddress + PlayerOffsets.DateJoinedCountry);
            }
        }

        public virtual short DaysInCountry
        {
            get
            {
                // Finds the nation of the current team's club, then returns DaysPassed from the
                // first lived-in-country entry whose team belongs to that nation. It returns -1
                // with no countries, no team, a nation address of 0 or less, or no matching entry.
                if (this.NumberOfCountriesLivedIn > 0)
                {
                    List<LivedInCountry> lCountries = this.CountriesLivedIn;
                    if (lCountries != null)
                    {
                        if (this.TeamAddress > 0)
                        {
                            int ad = this.TeamAddress;

                            Nation Nat = new Team(ad).Club.Nation;
                            if (Nat.MemoryAddress > 0)
                            {
                                Team[] TeamsOfNation = Nat.Teams;
                                // The flag is never reset, but the getter returns as soon as it
                                // becomes true, so it marks the first entry whose team is among
                                // the nation's teams.
                                bool hasAddedTeam = false;
                                if (TeamsOfNation != null && TeamsOfNation.Length > 0)
                                {
                                    foreach (LivedInCountry lc in lCountries)
                                    {

                                        Team cTeam = lc.Team;
                                        if (cTeam != null)
                                        {
                                            foreach (Team CurTeam in TeamsOfNation)
                                            {

                                                // Teams are matched by memory address, since the
                                                // wrappers are new objects on every read.
                                                if (CurTeam.MemoryAddress == cTeam.MemoryAddress)
                                                {
                                                    hasAddedTeam = true;
                                                    break;
                                                }
                                            }
                                            if (hasAddedTeam)
                                                return lc.DaysPassed;
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
                return -1;

            }
            set
            {

                // Mirrors the getter's search and writes DaysPassed on the first matching entry
                // only. When nothing matches, the value is dropped without any error.
                if (this.NumberOfCountriesLivedIn > 0)
                {
                    List<LivedInCountry> lCountries = this.CountriesLivedIn;
                    if (lCountries != null)
                    {
                        if (this.TeamAddress > 0)
                        {
                            int ad = this.TeamAddress;

                            Nation Nat = new Team(ad).Club.Nation;
                            if (Nat.MemoryAddress > 0)
                            {
                                Team[] TeamsOfNation = Nat.Teams;
                                bool hasAddedTeam = false;
                                if (TeamsOfNation != null && TeamsOfNation.Length > 0)
                                {
                                    foreach (LivedInCountry lc in lCountries)
                                    {

                                        Team cTeam = lc.Team;
                                        if (cTeam != null)
                                        {
                                            foreach (Team CurTeam in TeamsOfNation)
                                            {

                                                if (CurTeam.MemoryAddress == cTeam.MemoryAddress)
                                                {
                                                    hasAddedTeam = true;
                                                    break;
                                                }
                                            }
                                            if (hasAddedTeam)
                                            {
                                                lc.DaysPassed = value;
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }

        }

        /// <summary>
        /// Gets or sets the total numbers of relations that contain countries the player lived in
        /// </summary>

        public virtual byte NumberOfCountriesLivedIn
        {
            get
            {
                int r_address = ProcessManager.ReadInt32(this.MemoryAddress + PlayerOffsets.RelationsAddress);
                // The lived-in countries use a second array described in the same relations
                // header. The pointer is at +24 and this count byte at +24 + 4.
                return ProcessManager.ReadByte(r_address + 24 + 4);
            }
            set
            {
                int r_address = ProcessManager.ReadInt32(this.MemoryAddress + PlayerOffsets.RelationsAddress);
                ProcessManager.WriteByte(value, r_address + 24 + 4);
            }
        }

        /// <summary>
        /// Gets CountriesLivedIn the player lived
        /// </summary>
        public virtual List<LivedInCountry> CountriesLivedIn
        {
            get
            {

                // As with Relations, a count of 100 or more yields null instead of a list.
                int totalRelation = this.NumberOfCountriesLivedIn;
                if (totalRelation < 100)
                {
                    int r_address = ProcessManager.ReadInt32(this.MemoryAddress + PlayerOffsets.RelationsAddress);
                    int rel_array_address = ProcessManager.ReadInt32(r_address + 24);
                    List<LivedInCountry> countriesLivedIn = new List<LivedInCountry>();
                    for (int i = 0; i < totalRelation; i++)
                    {
                        // Unlike Relations, this array holds 4-byte pointers, and each one is
                        // dereferenced to find an entry.
                        int lco_Address = ProcessManager.ReadInt32(rel_array_address + 4 * i);
                        countriesLivedIn.Add(new LivedInCountry(lco_Address));
                    }
                    return countriesLivedIn;
                }
                return null;
            }
        }



        /// <summary>
        /// Writes a semicolon-separated text file in sections, each with a title line, a header row
        /// and a value row. It returns true and sets error to null on success. On any exception it
        /// returns false, hands back the exception and leaves whatever was already written in the
        /// file.
        /// </summary>
        public bool ExportToCSV(string fname, out Exception error)
        {
            bool state = false;
            StreamWriter sr = null;
            try
            {
                error = null;
                sr = new StreamWriter(fname);
                sr.WriteLine("Personal Information");
                sr.WriteLine("Name;ID;Nation;Born;Height;Weight;Value;Price;Int Caps;Int Goals;Sub Caps;Sub Goals");
                // Value and AskValue are in the display currency, with the currency symbol
                // appended directly to the number.
                sr.WriteLine(this.DisplayedName + ";" + this.ID + ";" + this.Nation.Name + ";" + this.Born.ToShortDateString() + ";" + this.Height + ";" + this.Weight + ";" + this.Value + CurrencyConverter.GetCurrentCurrencySymb() + ";" + this.AskValue + CurrencyConverter.GetCurrentCurrencySymb() + ";" + this.IntCaps + ";" + this.IntGoals + ";" + this.U21Caps + ";" + this.U21Goals);
                sr.WriteLine("");
                sr.WriteLine("Ability");
                sr.WriteLine("CA;PA;Difference");
                // The difference is PA minus CA. For example, PA 150 and CA 120 give 30.
                int diff = this.PA - this.CA;
                sr.WriteLine(this.CA + ";" + this.PA + ";" + diff);
                sr.WriteLine("");
                sr.WriteLine("Reputation");
                sr.WriteLine("Home;World;Current");
                sr.WriteLine(this.HomeReputation + ";" + this.WorldReputation + ";" + this.CurrentReputation);


                StringBuilder p1 = new StringBuilder();
                StringBuilder p2 = new StringBuilder();
                //GK
                sr.WriteLine("");
                sr.WriteLine("GK Attributes");
                // Reflection lists every public property of the attribute object's runtime type.
                // Names go to one row and values to the other, in the same order, each followed by
                // a semicolon.
                Type type = this.GoalKeeperAttributes.GetType();
                PropertyInfo[] info = type.GetProperties();
                foreach (PropertyInfo property in info)
                {
                    // The GoalKeeperAttributes getter runs again for every property, building a
                    // new wrapper of the same type. The PropertyInfo obtained above still applies
                    // to it.
                    p1.Append(property.GetValue(this.GoalKeeperAttributes, null) + ";");
                    
                    p2.Append(property.Name + ";");
                }
                // The names row is written before the values row, even though the values were
                // built first in the loop.
                sr.WriteLine(p2);
                sr.WriteLine(p1);

                // New builders are created for each section so rows from the previous group are
                // not carried over.
                p1 = new StringBuilder();
                p2 = new StringBuilder();
                //Technical
                sr.WriteLine("");
                sr.WriteLine("Technical Attributes");
                type = this.TechnicalAttributes.GetType();
                info = type.GetProperties();
                foreach (PropertyInfo property in info)
                {
                    p1.Append(property.GetValue(this.TechnicalAttributes, null) + ";");
                  
                    p2.Append(property.Name + ";");
                }
                sr.WriteLine(p2);
                sr.WriteLine(p1);

                p1 = new StringBuilder();
                p2 = new StringBuilder();
                //Mental
                sr.WriteLine("");
                sr.WriteLine("Mental Attributes");
                type = this.MentalAttributes.GetType();
                info = type.GetProperties();
                foreach (PropertyInfo property in info)
                {
                    p1.Append(property.GetValue(this.MentalAttributes, null) + ";");
                  
                    p2.Append(property.Name + ";");
                }
                sr.WriteLine(p2);
                sr.WriteLine(p1);

                p1 = new StringBuilder();
                p2 = new StringBuilder();
                //Physical
                sr.WriteLine("");
                sr.WriteLine("Physical Attributes");
                type = this.PhysicalAttributes.GetType();
                info = type.GetProperties();
                foreach (PropertyInfo property in info)
                {
                    p1.Append(property.GetValue(this.PhysicalAttributes, null) + ";");
                    
                    p2.Append(property.Name + ";");
                }
                sr.WriteLine(p2);
                sr.WriteLine(p1);

                p1 = new StringBuilder();
                p2 = new StringBuilder();
                //Hidden
                sr.WriteLine("");
                sr.WriteLine("Hidden Attributes");
                type = this.HiddenAttributes.GetType();
                info = type.GetProperties();
                foreach (PropertyInfo property in info)
                {
                    p1.Append(property.GetValue(this.HiddenAttributes, null) + ";");
                   
                    p2.Append(property.Name + ";");
                }
                sr.WriteLine(p2);
                sr.WriteLine(p1);
                p1 = new StringBuilder();
                p2 = new StringBuilder();
                //Personality
                sr.WriteLine("");
                sr.WriteLine("Personality Attributes");
                type = this.PersonalityAttributes.GetType();
                info = type.GetProperties();
                foreach (PropertyInfo property in info)
                {
                    p1.Append(property.GetValue(this.PersonalityAttributes, null) + ";");
                
                    p2.Append(property.Name + ";");
                }
                sr.WriteLine(p2);
                sr.WriteLine(p1);
                p1 = new StringBuilder();
                p2 = new StringBuilder();
                //Positions
                sr.WriteLine("");
                sr.WriteLine("Positions");
                type = this.Positions.GetType();
                info = type.GetProperties();
                foreach (PropertyInfo property in info)
                {
                    p1.Append(property.GetValue(this.Positions, null) + ";");
                   
                    p2.Append(property.Name + ";");
                }
                sr.WriteLine(p2);
                sr.WriteLine(p1);

                p1 = new StringBuilder();
                p2 = new StringBuilder();
                //NewPositions
                sr.WriteLine("");
                sr.WriteLine("NewPositions");
                type = this.NewPositions.GetType();
                info = type.GetProperties();
                foreach (PropertyInfo property in info)
                {
                    p1.Append(property.GetValue(this.NewPositions, null) + ";");

                    p2.Append(property.Name + ";");
                }
                sr.WriteLine(p2);
                sr.WriteLine(p1);
                p1 = null;
                p2 = null;

                // Close flushes the buffered text to disk. The result turns true only after this
                // succeeds.
                sr.Close();
                state = true;
            }
            catch (Exception e)
            {
                // The caller receives the original exception. Dispose runs inside its own try so
                // that a second failure cannot replace it.
                error = e;
                state = false;
                if (sr != null)
                {
                    try
                    {
                        sr.Dispose();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return state;
        }

        /// <summary>
        /// Builds an XML document in memory and saves it to fname. It returns false and hands back
        /// the exception if any read or the save fails; nothing is saved if the failure comes
        /// before Save.
        /// </summary>
        public bool ExportToXML(string fname, out Exception error)
        {
            bool state = false;
            try
            {
                error = null;
                XmlDocument xmldoc = new XmlDocument();
                // An ordinary element named "xml", carrying a version attribute, becomes the
                // document element, and all player data is nested under it.
                XmlElement declareNode = xmldoc.CreateElement("", "xml", "");
                /* Set the attribute */
                declareNode.SetAttribute("version", "1.0");
                /* Append the node to the end of the document */
                xmldoc.AppendChild(declareNode);

                /* Get the base xml element*/
                XmlElement NewElement;
                // DocumentElement is the "xml" element just appended. The Player element is
                // attached to it at the end.
                XmlElement Root = xmldoc.DocumentElement;

                /* Create the player elemet*/
                XmlElement Player = xmldoc.CreateElement("Player");

                /* Create the General General */
                XmlElement General = xmldoc.CreateElement("General");
                NewElement = xmldoc.CreateElement("GameDate");
                // Day, month and year are joined with slashes and no zero padding, so single-digit
                // days and months stay one digit.
                NewElement.SetAttribute("Value", Global.IngameDate.Day + "/" + Global.IngameDate.Month + "/" + Global.IngameDate.Year);
                General.AppendChild(NewElement);
                NewElement = xmldoc.CreateElement("Name");
                NewElement.SetAttribute("Value", this.DisplayedName);
                General.AppendChild(NewElement);
                NewElement = xmldoc.CreateElement("UID");
                NewElement.SetAttribute("Value", "" + this.ID);
                General.AppendChild(NewElement);
                NewElement = xmldoc.CreateElement("NationID");
                // Nation here is the Person-level nation. The ID is exported, not the name, unlike
                // the CSV export.
                NewElement.SetAttribute("Value", "" + this.Nation.ID);
                General.AppendChild(NewElement);
                NewElement = xmldoc.CreateElement("Born");
                NewElement.SetAttribute("Value", "" + this.Born.ToShortDateString());
                General.AppendChild(NewElement);
                NewElement = xmldoc.CreateElement("Age");
                NewElement.SetAttribute("Value", "" + this.Age);
                General.AppendChild(NewElement);
                NewElement = xmldoc.CreateElement("IntCaps");
                NewElement.SetAttribute("Value", "" + this.IntCaps);
                General.AppendChild(NewElement);
                NewElement = xmldoc.CreateElement("IntGoals");
                NewElement.SetAttribute("Value", "" + this.IntGoals);
                General.AppendChild(NewElement);
                NewElement = xmldoc.CreateElement("U21Caps");
                NewElement.SetAttribute("Value", "" + this.U21Caps);
                General.AppendChild(NewElement);
                NewElement = xmldoc.CreateElement("U21Goals");
                NewElement.SetAttribute("Value", "" + this.U21Goals);
                General.AppendChild(NewElement);
                NewElement = xmldoc.CreateElement("WorldReputation");
                NewElement.SetAttribute("Value", "" + this.WorldReputation);
                General.AppendChild(NewElement);
                NewElement = xmldoc.CreateElement("HomeReputation");
                NewElement.SetAttribute("Value", "" + this.HomeReputation);
                General.AppendChild(NewElement);
                NewElement = xmldoc.CreateElement("CurrentReputation");
                NewElement.SetAttribute("Value", "" + this.CurrentReputation);
                General.AppendChild(NewElement);
                NewElement = xmldoc.CreateElement("PA");
                NewElement.SetAttribute("Value", "" + this.PA);
                General.AppendChild(NewElement);
                NewElement = xmldoc.CreateElement("CA");
                NewElement.SetAttribute("Value", "" + this.CA);
                General.AppendChild(NewElement);
                NewElement = xmldoc.CreateElement("Price");
                // The "Price" element carries AskValue, in the display currency and without the
                // symbol.
                NewElement.SetAttribute("Value", "" + this.AskValue);
                General.AppendChild(NewElement);
                NewElement = xmldoc.CreateElement("Height");
                NewElement.SetAttribute("Value", "" + this.Height);
                General.AppendChild(NewElement);
                NewElement = xmldoc.CreateElement("Weight");
                NewElement.SetAttribute("Value", "" + this.Weight);
                General.AppendChild(NewElement);
                NewElement = xmldoc.CreateElement("PositionsString");
                // PositionsDesc comes from the Positions wrapper built on the attributes block.
                NewElement.SetAttribute("Value", "" + this.Positions.PositionsDesc);
                General.AppendChild(NewElement);
                Player.AppendChild(General);

                /* Create the Attributes General */
                XmlElement Attributes = xmldoc.CreateElement("Attributes");
                // Each attribute group becomes an element named after its runtime type, with one
                // child per public property and the value in a Value attribute.
                Type type = this.GoalKeeperAttributes.GetType();
                PropertyInfo[] info = type.GetProperties();
                //Goalkeeper Attributes
                XmlElement Attribute = xmldoc.CreateElement(type.Name);
                foreach (PropertyInfo property in info)
                {
                    NewElement = xmldoc.CreateElement(property.Name);
                    NewElement.SetAttribute("Value", property.GetValue(this.GoalKeeperAttributes, null) + "");
                    Attribute.AppendChild(NewElement);
                }
                Attributes.AppendChild(Attribute);

                //Technical
                type = this.TechnicalAttributes.GetType();
                info = type.GetProperties();
                Attribute = xmldoc.CreateElement(type.Name);
                foreach (PropertyInfo property in info)
                {
                    NewElement = xmldoc.CreateElement(property.Name);
                    NewElement.SetAttribute("Value", property.GetValue(this.TechnicalAttributes, null) + "");
                    Attribute.AppendChild(NewElement);
                }
                Attributes.AppendChild(Attribute);

                type = this.MentalAttributes.GetType();
                info = type.GetProperties();
                Attribute = xmldoc.CreateElement(type.Name);
                foreach (PropertyInfo property in info)
                {
                    NewElement = xmldoc.CreateElement(property.Name);
                    NewElement.SetAttribute("Value", property.GetValue(this.MentalAttributes, null) + "");
                    Attribute.AppendChild(NewElement);
                }
                Attributes.AppendChild(Attribute);

                type = this.PhysicalAttributes.GetType();
                info = type.GetProperties();
                Attribute = xmldoc.CreateElement(type.Name);
                foreach (PropertyInfo property in info)
                {
                    NewElement = xmldoc.CreateElement(property.Name);
                    NewElement.SetAttribute("Value", property.GetValue(this.PhysicalAttributes, null) + "");
                    Attribute.AppendChild(NewElement);
                }
                Attributes.AppendChild(Attribute);

                type = this.HiddenAttributes.GetType();
                info = type.GetProperties();
                Attribute = xmldoc.CreateElement(type.Name);
                foreach (PropertyInfo property in info)
                {
                    NewElement = xmldoc.CreateElement(property.Name);
                    NewElement.SetAttribute("Value", property.GetValue(this.HiddenAttributes, null) + "");
                    Attribute.AppendChild(NewElement);
                }
                Attributes.AppendChild(Attribute);

                type = this.PersonalityAttributes.GetType();
                info = type.GetProperties();
                Attribute = xmldoc.CreateElement(type.Name);
                foreach (PropertyInfo property in info)
                {
                    NewElement = xmldoc.CreateElement(property.Name);
                    NewElement.SetAttribute("Value", property.GetValue(this.PersonalityAttributes, null) + "");
                    Attribute.AppendChild(NewElement);
                }
                Attributes.AppendChild(Attribute);
                // Positions and NewPositions are added directly under Player, not inside the
                // Attributes element.
                Player.AppendChild(Attributes);

                Attributes = xmldoc.CreateElement("Positions");
                type = this.Positions.GetType();
                info = type.GetProperties();
                foreach (PropertyInfo property in info)
                {
                    NewElement = xmldoc.CreateElement(property.Name);
                    NewElement.SetAttribute("Value", property.GetValue(this.Positions, null) + "");
                    Attributes.AppendChild(NewElement);
                }
                Player.AppendChild(Attributes);

                Attributes = xmldoc.CreateElement("NewPositions");
                type = this.NewPositions.GetType();
                info = type.GetProperties();
                foreach (PropertyInfo property in info)
                {
                    NewElement = xmldoc.CreateElement(property.Name);
                    NewElement.SetAttribute("Value", property.GetValue(this.NewPositions, null) + "");
                    Attributes.AppendChild(NewElement);
                }
                Player.AppendChild(Attributes);

                Attributes = xmldoc.CreateElement("PPMs");
                {
                    // The raw mask is stored first, followed by one element per bit.
                    Int64 val = this.PreferedMoves;
                    NewElement = xmldoc.CreateElement("PPMVal");
                    NewElement.SetAttribute("Value", val + "");
                    Attributes.AppendChild(NewElement);
                    // BitConverter produces the bytes in the machine's byte order, little-endian
                    // on common platforms, and BitArray numbers bits from the lowest. PPM0 is
                    // therefore bit 0, the bit HasPreferedMove calls bitIndex 1.
                    byte[] bytes = BitConverter.GetBytes(val);
                    BitArray arr = new BitArray(bytes);
                    // Only the lowest 48 bits of the 64-bit mask are exported.
                    for (int i = 0; i < 48; i++)
                    {
                        NewElement = xmldoc.CreateElement("PPM" + i);
                        int j = i + 1;
                        if (arr[j - 1])
                        {
                            NewElement.SetAttribute("Value", "1");
                        }
                        else
                        {
                            NewElement.SetAttribute("Value", "0");
                        }
                        Attributes.AppendChild(NewElement);
                    }
                    Player.AppendChild(Attributes);
                }
                Root.AppendChild(Player);
                xmldoc.Save(fname);
                state = true;
            }
            catch (Exception e)
            {
                error = e;
                state = false;
            }
            return state;
        }

        /// <summary>
        /// Gets the list of clubs this player is interested in
        /// </summary>
        public virtual List<Club> InterestedClubs
        {
            get
            {
                // An offset of 0 in the offset table is treated as absent. The result is then an
                // empty list, and no memory is read.
                if (ZalsaTia.Offsets.PlayerOffsets.InterestedClubs == 0)
                {
                    return new List<Club>();
                }
                List<Club> clubs = new List<Club>();
                // A count byte at +4 follows a pointer at +0 to 32-bit OtherID values. Each ID is
                // looked up in ObjectManager.Clubs, and unknown IDs are skipped, so the list can
                // be shorter than NumberOfInterestedClubs.
                int totalClubs = ProcessManager.ReadByte(this.MemoryAddress + PlayerOffsets.InterestedClubs + 4);
                int address = ProcessManager.ReadInt32(this.MemoryAddress + PlayerOffsets.InterestedClubs);
                for (int i = 0; i < totalClubs; i++)
                {
                    int clubOtherID = ProcessManager.ReadInt32(address + 4 * i);
                    Club c = ObjectManager.Clubs.Find(x => x.OtherID == clubOtherID);
                    if (c != null)
                        clubs.Add(c);
                }
                return clubs;

            }
        }
        /// <summary>
        /// Gets the number of the clubs this player is interested in
        /// </summary>
        public virtual int NumberOfInterestedClubs
        {
            get 
            {
                // Returns the raw count byte without checking how many IDs resolve to known clubs.
                if (ZalsaTia.Offsets.PlayerOffsets.InterestedClubs == 0)
                {
                    return 0;
                }
                int totalClubs = ProcessManager.ReadByte(this.MemoryAddress + PlayerOffsets.InterestedClubs + 4);
                return totalClubs;
            }
        }
        /// <summary>
        /// Determines if this player is currently interested in moving to the choosen team
        /// </summary>
        /// <param name="cOtherID"></param>
        /// <returns></returns>
        public virtual bool isClubInterested(int cOtherID)
        {
            // Scans the same ID array but compares raw OtherID values, with no club lookup. It
            // returns false when the offset is 0 or no entry matches.
            if (ZalsaTia.Offsets.PlayerOffsets.InterestedClubs == 0)
            {
                return false;
            }
            int totalClubs = ProcessManager.ReadByte(this.MemoryAddress + PlayerOffsets.InterestedClubs + 4);
            int address = ProcessManager.ReadInt32(this.MemoryAddress + PlayerOffsets.InterestedClubs);
            for (int i = 0; i < totalClubs; i++)
            {
                int clubOtherID = ProcessManager.ReadInt32(address + 4 * i);
                if (clubOtherID == cOtherID)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Makes sure a UEFARegistration relation points at the current team, creating one if
        /// needed by retyping another relation. It then swaps that relation with the last relation
        /// that is neither a league nor a squad registration. It returns true only when a UEFA
        /// relation for the current team exists after the first step.
        /// </summary>
        public bool RegisterToUEFA()
        {
            Player currentP = this;
            bool states = false;
            if (currentP != null)
            {
                if (currentP.Relations != null && currentP.RelationsTotal > 0)
                {
                    Relation notNationRel = null;
                    bool hasUEFARel = false;
                    // Stops at the first UEFA relation after repointing it. Until then it
                    // remembers the most recent relation of any non-registration type as a slot
                    // that can be reused.
                    foreach (Relation rel in currentP.Relations)
                    {
                        switch (rel.Type)
                        {
                            case RelationType.UEFARegistration:
                                rel.ObjectAddress = currentP.TeamAddress;
                                hasUEFARel = true;
                                break;
                            case RelationType.LeagueRegistration:
                                //Do not change the relation Type of Registration to league
                                break;
                            case RelationType.SquadRegistration:
                                //Do not change the relation Type of Registration to squad
                                break;
                            default:
                                notNationRel = rel;
                                break;
                        }
                        if (hasUEFARel)
                            break;
                    }
                    // With no UEFA relation, the remembered slot is retyped in place, so the
                    // relation count does not change.
                    if (!hasUEFARel && notNationRel != null)
                    {
                        notNationRel.Type = RelationType.UEFARegistration;
                        notNationRel.ObjectAddress = currentP.TeamAddress;
                    }
                    // The relation is looked up again from memory, so a relation retyped just
                    // above is found as well.
                    Relation uleFT = currentP.Relations.Find(p => p.Type == RelationType.UEFARegistration && p.ObjectAddress == currentP.TeamAddress);
                    if (uleFT != null)
                    {
                        notNationRel = null;
                        // Searches from the end for the last relation that is neither a league nor
                        // a squad registration. Each index reads the relation list from memory
                        // again.
                        for (int i = currentP.Relations.Count - 1; i >= 0; i--)
                        {
                            if (currentP.Relations[i].Type != RelationType.LeagueRegistration && currentP.Relations[i].Type != RelationType.SquadRegistration)
                            {
                                notNationRel = currentP.Relations[i];
                                break;
                            }
                        }
                        Relation.swapRelationsPosition(uleFT, notNationRel);
                        states = true;
                    }
                }
            }
            return states;
        }

        /// <summary>
        /// Neutralises the first InternationalWithdrawal relation instead of removing it. The slot
        /// becomes a LikesPerson relation pointing at this player's own record with Value 100, and
        /// the relation count stays the same. Nothing happens when no such relation exists.
        /// </summary>
        public void RemoveIntWithdrawal()
        {
            Player currentP = this;
            if (currentP != null)
            {
                if (currentP.Relations != null && currentP.RelationsTotal > 0)
                {
                    Relation rel = currentP.Relations.Find(r => r.Type == RelationType.InternationalWithdrawal);
                    if (rel == null)
                        return;
                    rel.ObjectAddress = this.MemoryAddress;
                    rel.Type = RelationType.LikesPerson;
                    rel.Value = 100;
                    rel = null;
                }
            }
        }

        /// <summary>
        /// Needs a contract. The target nation belongs to the loan club when there is a loan
        /// contract, otherwise to the contract club. The first LikesCountry relation found is
        /// repointed to it.
        /// </summary>
        public bool MakeCountryGrown()
        {
            Player currentP = this;
            if (currentP.HasContract)
            {
                int memAddress = currentP.Contract.Club.Nation.MemoryAddress;
                if (currentP.HasLoanContract)
                {
                    memAddress = currentP.LoanContract.Club.Nation.MemoryAddress;
                }
                if (currentP.RelationsTotal > 0 && currentP.Relations != null)
                {
                    Relation notNationRel = null;
                    // FormedAtClub relations are skipped so home-grown status survives. Any other
                    // type is remembered, and the last one seen becomes the slot to convert.
                    foreach (Relation rel in currentP.Relations)
                    {
                        switch (rel.Type)
                        {
                            case RelationType.FormedAtClub_0_21:
                                //Do not change relation type of formed at club
                                break;
                            case RelationType.FormedAtClub_15_21:
                                //Do not change the relation Type of formed at club
                                break;
                            case RelationType.LikesCountry_0_21:
                            case RelationType.LikesCountry_15_21:
                                rel.ObjectAddress = memAddress;
                                return true;
                            default:
                                notNationRel = rel;
                                break;
                        }
                    }
                    if (notNationRel == null)
                    {
                        // If every relation is of a protected type, the first relation is used
                        // whatever its type.
                        notNationRel = currentP.Relations[0];
                    }
                    if (notNationRel != null)
                    {
                        // The chosen slot is rewritten as a LikesCountry_15_21 relation to the
                        // nation, with object type Country and Value 1. The relation count stays
                        // the same.
                        notNationRel.ObjectAddress = memAddress;
                        notNationRel.ObjectType = RelationObjectType.Country;
                        notNationRel.Type = RelationType.LikesCountry_15_21;
                        notNationRel.Value = 1;
                        notNationRel = null;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The same approach as MakeCountryGrown, but for the club. The first FormedAtClub relation
        /// is repointed to the current team address; otherwise a slot is converted.
        /// </summary>
        public bool MakeHomeGrown()
        {
            Player currentP = this;
            if (currentP.HasContract && currentP.RelationsTotal > 0 && currentP.Relations != null)
            {
                Relation notNationRel = null;
                // LikesCountry relations are left alone so country-grown status survives. Any
                // other type is remembered, and the last one becomes the slot to convert.
                foreach (Relation rel in currentP.Relations)
                {
                    switch (rel.Type)
                    {
                        case RelationType.FormedAtClub_0_21:
                        case RelationType.FormedAtClub_15_21:
                            rel.ObjectAddress = currentP.TeamAddress;
                            return true;
                        case RelationType.LikesCountry_15_21:
                        case RelationType.LikesCountry_0_21:
                            break;

                        default:
                            notNationRel = rel;
                            break;
                    }
                }
                if (notNationRel == null)
                {
                    // The fallback to the first relation applies whatever that relation's type is.
                    notNationRel = currentP.Relations[0];
                }
                if (notNationRel != null)
                {
                    // The slot becomes a FormedAtClub_15_21 relation to the team address, with
                    // object type ClubV2 and Value 0. Unlike the country version, this targets
                    // TeamAddress instead of the contract's club.
                    notNationRel.ObjectAddress = currentP.TeamAddress;
                    notNationRel.ObjectType = RelationObjectType.ClubV2;
                    notNationRel.Type = RelationType.FormedAtClub_15_21;
                    notNationRel.Value = 0;
                    notNationRel = null;
                    return true;
                }
            }
            return false;
        }

        public bool IsCountryGrown()
        {
            // True only when some LikesCountry relation points at the nation MakeCountryGrown
            // would choose: the loan club's nation if there is a loan, otherwise the contract
            // club's. It is false without a contract or relations.
            if (this.HasContract && this.RelationsTotal > 0 && this.Relations != null)
            {
                List<Relation> lst = this.Relations.FindAll(r => r.Type == RelationType.LikesCountry_0_21 || r.Type == RelationType.LikesCountry_15_21);
                if (lst == null || lst.Count == 0)
                {
                    return false;
                }
                int memAdd;
                if (this.HasLoanContract)
                {
                    memAdd = this.LoanContract.Club.Nation.MemoryAddress;
                }
                else
                {
                    memAdd = this.Contract.Club.Nation.MemoryAddress;
                }
                foreach (Relation rel in lst)
                {
                    if (rel.ObjectAddress == memAdd)
                    {
                        return true;
                    }
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// True only when some FormedAtClub relation points at the current team address, the same
        /// target MakeHomeGrown writes.
        /// </summary>
        public bool IsHomeGrown()
        {
            if (this.HasContract && this.RelationsTotal > 0 && this.Relations != null)
            {
                List<Relation> lst = this.Relations.FindAll(r => r.Type == RelationType.FormedAtClub_0_21 || r.Type == RelationType.FormedAtClub_15_21);
                if (lst == null || lst.Count == 0)
                {
                    return false;
                }
                int memAdd = this.TeamAddress;

                foreach (Relation rel in lst)
                {
                    if (rel.ObjectAddress == memAdd)
                    {
                        return true;
                    }
                }
                return false;
            }
            return false;
        }
    }
}
