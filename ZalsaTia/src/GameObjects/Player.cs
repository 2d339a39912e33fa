/*
 * Wraps one player record inside the running game's process memory, turning fixed offsets from
 * PlayerOffsets into readable and writable properties through ProcessManager. Nothing is cached
 * except the scouting rating and the transfer flag: every get reads memory and every set writes
 * straight into the game, so values follow the game as it runs. Lists such as injuries, contracts,
 * relations, offers and lived-in countries are rebuilt on each access by following pointers to
 * arrays of 4-byte addresses or 12-byte relation entries. The registration and home-grown actions
 * work by retyping or repointing relations that already exist rather than allocating memory, and
 * the two export methods read the same properties to write CSV or XML files.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using ZalsaTia;
using ZalsaTia.Attributes;
using ZalsaTia.Converters;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;
using ZalsaTia.Scouting;
using NORVATEC_Core.Helpers;

namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// Each instance is a thin view over a game address, so two Player objects built from the same
    /// address read and write the same data; ordering is by DisplayedName.
    /// </summary>
    [Serializable]
    public class Player : Person, System.IComparable<Player>
    {
        #region Override of methods

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="memoryAddress"> Memory address of player record structure </param>
        public Player(int memoryAddress) : base(memoryAddress + PlayerOffsets.PersonMemoryAddress)
        {
            // MemoryAddress is assigned after the base constructor has run with the person block's
            // address (record start plus PlayerOffsets.PersonMemoryAddress), so it ends up as the
            // record start and every PlayerOffsets read below is relative to it.
            MemoryAddress = memoryAddress;
        }

        [ReadOnly(true)]
        [ShowInGUI(false)]
        public virtual int TeamAddress
        {
            get {
                // Raw pointer to the current team; Number and DaysInCountry treat zero or a
                // negative value as having no team. Writing it changes only this pointer, not
                // contracts or relations.
                return ProcessManager.ReadInt32(MemoryAddress + PlayerOffsets.TeamAddress);
            }
            set {
                ProcessManager.WriteInt32(value, MemoryAddress + PlayerOffsets.TeamAddress);
            }
        }

        [ShowInGUI(false)]
        public virtual string Information
        {
            get {
                // Always yields an empty string and discards writes.
                return "";
            }
            set {}
        }

        public virtual bool IsPlayer
        {
            get
            {
                // The int stored at the start of the embedded person block is compared with the
                // version's PlayerValue; when PlayerValue is -1 the check is skipped and every
                // record counts as a player.
                int playerpointer = ProcessManager.ReadInt32(this.MemoryAddress + PlayerOffsets.PersonMemoryAddress);
                if (Global.version.MemoryAddresses.PlayerValue == -1 || playerpointer == Global.version.MemoryAddresses.PlayerValue)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        [ReadOnly(true)]
        [ShowInGUI(false)]
        public int getInformationValue
        {
            get
            {
                // Adds a fixed weight for each status: 10 for a contract with nonzero happiness,
                // 20 transferring, 30 retiring, 40 banned and 50 injured. Example: a player who is
                // only injured and banned gives 40 + 50 = 90. Each term reads memory, except
                // isTransfering, which returns its cached answer.
                int information = 0;
                if(HasContract == true && this.Contract != null && this.Contract.Happiness != 0)
                {
                    information += 10;
                }
                if (isTransfering == true)
                {
                    information += 20;
                }
                if (IsRetiring == true)
                {
                    information += 30;
                }
                if (IsBanned == true)
                {
                    information += 40;
                }
                if (IsInjured == true)
                {
                    information += 50;
                }
                return information;
            }
        }


        /// <summary>
        /// Default comparison of players
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override int CompareTo(object obj)
        {
            // Throws InvalidCastException when obj is not a Player; ordering uses the
            // culture-sensitive string comparison of DisplayedName.
            Player otherPlayer = (Player)obj;
            return DisplayedName.CompareTo(otherPlayer.DisplayedName);
        }


        /// <summary>
        /// Generic Comparison method
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int CompareTo(Player obj2)
        {
            // Same ordering as the non-generic overload; a null argument throws
            // NullReferenceException.
            return DisplayedName.CompareTo(obj2.DisplayedName);
        }

        /// <summary>
        /// Compare two objects on equality terms
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public override int Compare(object x, object y)
        {
            int result;
            try
            {
                Player px = (Player)x;
                Player py = (Player)y;

                object objx = null, objy = null;
                int comparisonResult = 0;

                // Sort columns are taken in priority order from GetSortColumnList, and the loop
                // stops at the first column where the two players differ; only the DisplayedName
                // column is mapped to values here.
                foreach (string i in GetSortColumnList())
                {
                    switch (i)
                    {
                        case "DisplayedName":
                                objx = px.DisplayedName;
                                objy = py.DisplayedName;
                            break;

                    }

                    // A sortColumns value of 0 means ascending; any other value negates the string
                    // comparison for descending. Example: "Adams" against "Baker" gives a negative
                    // result ascending and a positive one descending.
                    if ((int)sortColumns[i] == 0)
                    {
                        if (objx is String)
                            comparisonResult = string.Compare((String)objx, (String)objy);
                        else
                            comparisonResult = (int)objx - (int)objy;
                    }
                    else 
                    {
                        comparisonResult = -1 * string.Compare((String)objx, (String)objy);
                    }

                    if (comparisonResult != 0)
                        break;
                }
                result = comparisonResult;

            }
            catch (Exception)
            {
                // Any failure, including a failed cast, makes the two players compare as equal
                // instead of throwing out of the sort.
                result = 0;
            }
            return result;
        }
        #endregion

        #region Injuries & Bans
        private int InjuryAddress
        {
            get
            {
                // Pointer to the container that holds the injuries array at its start and the bans
                // array at PlayerOffsets.BanFromAddress, so both counts are 0 when this is not
                // positive.
                return ProcessManager.ReadInt32(MemoryAddress + PlayerOffsets.InjuryAddress);
            }
        }

        [ShowInGUI(false)]
        public virtual int NumberOfInjuries
        {
            get
            {
                if (InjuryAddress > 0)
                {
                    int objaddr = InjuryAddress;
                    // The count is taken with element size 4 because each injury entry is a 4-byte
                    // pointer.
                    int num = ProcessManager.GetNumberOfObjects(objaddr, 4);
                    return num;
                }
                else return 0;
            }
            set
            {
                if (InjuryAddress > 0)
                {
                    // Only the array's length is changed, and no entries are written; IsInjured
                    // uses it to clear every injury by writing 0.
                    ProcessManager.SetNumberOfObjects(InjuryAddress, value, 4);
                }
            }
        }

        public virtual bool IsInjured
        {
            get
            {
                if (NumberOfInjuries <= 0) return false;
                else return true;
            }
            set
            {
                // Only clearing is supported: assigning true does nothing and assigning false
                // empties the injury array.
                if (value == false) NumberOfInjuries = 0;
            }
        }

        [ShowInGUI(false)]
        public virtual List<PlayerInjury> PlayerInjuries
        {
            get
            {
                int numberOfInjuries = NumberOfInjuries;
                // Returns null rather than an empty list when there are no injuries, so callers
                // must check for null.
                if (numberOfInjuries == 0) return null;
                else
                {
                    List<PlayerInjury> list = new List<PlayerInjury>(numberOfInjuries);
                    // The container's first int is the array start and entry i is the pointer at
                    // start + 4*i. Example: three injuries with the array at A read pointers from
                    // A, A+4 and A+8.
                    int pointerToPointer = ProcessManager.ReadInt32(InjuryAddress);
                    for (int i = 0; i < numberOfInjuries; i++)
                    {
                        PlayerInjury inj = new PlayerInjury(ProcessManager.ReadInt32(pointerToPointer + 4 * i));
                        list.Add(inj);
                    }
                    return list;
                }
            }
        }

        [InternationalizedName("Injury")]
        public virtual PlayerInjury PlayerInjury
        {
            get
            {
                // Only the first injury in the array is exposed; null when the player is not
                // injured.
                if (IsInjured)
                {
                    List<PlayerInjury> list = this.PlayerInjuries;
                    if (list != null && list.Count > 0) return list[0];
                    else return null;
                }
                else return null;
            }
        }

        [ShowInGUI(false)]
        public virtual int NumberOfBans
        {
            get
            {
                if (InjuryAddress > 0)
                {
                    // The bans array sits at a fixed offset inside the same container as the
                    // injuries and is counted with the same 4-byte entry size.
                    int objaddr = InjuryAddress + PlayerOffsets.BanFromAddress;
                    int num = ProcessManager.GetNumberOfObjects(objaddr, 4);
                    return num;
                }
                else return 0;
            }
            set
            {
                if (InjuryAddress > 0) ProcessManager.SetNumberOfObjects(InjuryAddress + PlayerOffsets.BanFromAddress, value, 4);
            }
        }

        public virtual bool IsBanned
        {
            get
            {
                if (NumberOfBans <= 0) return false;
                else return true;
            }
            set
            {
                // As with IsInjured, only false has an effect, and it empties the bans array.
                if (value == false) NumberOfBans = 0;
            }
        }
        #endregion


        public virtual string Nationalities
        {
            get
            {
                List<Nation> nations = this.NationalitiesList;

                string str = "";
                int j = 0;
                // Names are joined with commas in NationalitiesList order, the primary nation
                // first and then extra nationalities from relations. Example: a primary "Spain"
                // plus one other "Brazil" gives "Spain,Brazil"; no nations gives an empty string.
                foreach(var n in nations)
                {
                    if (j == 0)
                    {
                        str += n.Name;
                    }
                    else
                    {
                        str += "," + n.Name;
                    }
                    j += 1;
                }
                return str;
            }
        }

        public virtual Int16 CA
        {
            get { 
                int id = this.ID;
                // 16-bit value read and written as is; no range is enforced, so any Int16 assigned
                // is written to the game.
                return ProcessManager.ReadInt16(MemoryAddress + PlayerOffsets.Ca); 
            }
            set { 
                ProcessManager.WriteInt16(value, MemoryAddress + PlayerOffsets.Ca); }
        }

        public virtual Int16 PA
        {
            get { return ProcessManager.ReadInt16(MemoryAddress + PlayerOffsets.Pa); }
            set { ProcessManager.WriteInt16(value, MemoryAddress + PlayerOffsets.Pa); }
        }

        public virtual int Value
        {
            // The game stores money in its own currency; reads convert into the user's chosen
            // currency and writes convert back before storing.
            get { return CurrencyConverter.ConvertToUsedCurrency(ProcessManager.ReadInt32(MemoryAddress + PlayerOffsets.Value)); }
            set { ProcessManager.WriteInt32(CurrencyConverter.ConvertToGameCurrency(value), MemoryAddress + PlayerOffsets.Value); }
        }


        public virtual int AskValue
        {
            get { return CurrencyConverter.ConvertToUsedCurrency(ProcessManager.ReadInt32(MemoryAddress + PlayerOffsets.AskValue)); }
            set { ProcessManager.WriteInt32(CurrencyConverter.ConvertToGameCurrency(value), MemoryAddress + PlayerOffsets.AskValue); }
        }

        [ShowInGUI(false)]
        public virtual DateTime JoinedClubDate
        {
            // ReadDateTime and WriteDateTime handle the game's date layout at this offset.
            get { return ProcessManager.ReadDateTime(MemoryAddress + PlayerOffsets.DateJoinedClub); }
            set { ProcessManager.WriteDateTime(value, MemoryAddress + PlayerOffsets.DateJoinedClub); }
        }

        public virtual Int16 Fitness
        {
            get { return ProcessManager.ReadInt16(MemoryAddress + PlayerOffsets.Fitness); }
            set { ProcessManager.WriteInt16(value, MemoryAddress + PlayerOffsets.Fitness); }
        }

        public virtual Int16 Condition
        {
            get { return ProcessManager.ReadInt16(MemoryAddress + PlayerOffsets.Condition); }
            set { ProcessManager.WriteInt16(value, MemoryAddress + PlayerOffsets.Condition); }
        }

        //Build a condition value that is the same as informed in game in the working values of attributes of individuals (players, staff and referees)
        public short GameCondition
        {
            get
            {
                // Blends Condition and Fitness at 86% and 14%, then divides by 100 to reach the
                // figure the game shows. Example: Condition 9000 and Fitness 8000 give (7740 +
                // 1120) / 100 = 88.6, which rounds to 89; Math.Round sends exact halves to the
                // even number, so 88.5 becomes 88.
                Int16 gameC = (Int16)Math.Round(((Condition * 0.860) + (Fitness * 0.140)) / 100);
                return gameC;
            }
        }

        public virtual Int16 Jadeness
        {
            get { return ProcessManager.ReadInt16(MemoryAddress + PlayerOffsets.Jadeness); }
            set { ProcessManager.WriteInt16(value, MemoryAddress + PlayerOffsets.Jadeness); }
        }

        public virtual byte Height
        {
            // A single byte, so only values from 0 to 255 can be stored.
            get { return ProcessManager.ReadByte(MemoryAddress + PlayerOffsets.Height); }
            set { ProcessManager.WriteByte(value, MemoryAddress + PlayerOffsets.Height); }
        }

        public virtual byte Weight
        {
            get { return ProcessManager.ReadByte(MemoryAddress + PlayerOffsets.Weight); }
            set { ProcessManager.WriteByte(value, MemoryAddress + PlayerOffsets.Weight); }
        }

        public virtual byte Morale
        {
            get { return ProcessManager.ReadByte(MemoryAddress + PlayerOffsets.Morale); }
            set { ProcessManager.WriteByte(value, MemoryAddress + PlayerOffsets.Morale); }
        }


        public string AllNames
        {
            // An empty nickname leaves a trailing space after the last name.
            get { return this.FirstName + " " + this.LastName + " " + this.Nickname; }
        }


        public override string ToString()
        {
            // Returning DisplayedName lets list controls show the player's name directly.
            return this.DisplayedName;
        }



        public virtual Int16 WorldReputation
        {
            get { return ProcessManager.ReadInt16(MemoryAddress + PlayerOffsets.WorldReputation); }
            set { ProcessManager.WriteInt16(value, MemoryAddress + PlayerOffsets.WorldReputation); }
        }

        public virtual Int16 CurrentReputation
        {
            get { return ProcessManager.ReadInt16(MemoryAddress + PlayerOffsets.CurrentReputation); }
            set { ProcessManager.WriteInt16(value, MemoryAddress + PlayerOffsets.CurrentReputation); }
        }

        public virtual Int16 HomeReputation
        {
            get { return ProcessManager.ReadInt16(MemoryAddress + PlayerOffsets.HomeReputation); }
            set { ProcessManager.WriteInt16(value, MemoryAddress + PlayerOffsets.HomeReputation); }
        }

        [ShowInGUI(false)]
        public int ContractAddress
        {
            // Points to the array of contract pointers; NumberOfContracts reads the same header,
            // and Contract and LoanContract take its entries 0 and 1.
            get { return ProcessManager.ReadInt32(MemoryAddress + PlayerOffsets.ContractAddress); }
            set { ProcessManager.WriteInt32(value, MemoryAddress + PlayerOffsets.ContractAddress); }
        }

        /// <summary>
        /// Swap contracts of two players
        /// </summary>
        /// <param name="otherPlayer"> Player to whom the actual contract will be assigned to </param>
        /// <returns> If operation succeded or not </returns>
        public bool SwapContracts(Player otherPlayer)
        {
            bool result = false;
            try
            {
                // Exchanges the three ints at ContractAddress, +4 and +8 of both records, which
                // together form the contracts array header. All six values are read before
                // anything is written, so neither header is overwritten before it has been copied.
                int thisP_contractPointer = ProcessManager.ReadInt32(this.MemoryAddress + PlayerOffsets.ContractAddress);
                int thisP_contract = ProcessManager.ReadInt32(this.MemoryAddress + PlayerOffsets.ContractAddress+4);
                int thisP_contract3 = ProcessManager.ReadInt32(this.MemoryAddress + PlayerOffsets.ContractAddress+8);

                int otherP_contractPointer = ProcessManager.ReadInt32(otherPlayer.MemoryAddress + PlayerOffsets.ContractAddress);
                int otherP_contract = ProcessManager.ReadInt32(otherPlayer.MemoryAddress + PlayerOffsets.ContractAddress+4);
                int otherP_contract3 = ProcessManager.ReadInt32(otherPlayer.MemoryAddress + PlayerOffsets.ContractAddress+8);

                //Swap pointers
                ProcessManager.WriteInt32(otherP_contractPointer, this.MemoryAddress + PlayerOffsets.ContractAddress);
                ProcessManager.WriteInt32(otherP_contract, this.MemoryAddress + PlayerOffsets.ContractAddress+4);
                ProcessManager.WriteInt32(otherP_contract3, this.MemoryAddress + PlayerOffsets.ContractAddress+8);

                ProcessManager.WriteInt32(thisP_contractPointer, otherPlayer.MemoryAddress + PlayerOffsets.ContractAddress);
                ProcessManager.WriteInt32(thisP_contract, otherPlayer.MemoryAddress + PlayerOffsets.ContractAddress+4);
                ProcessManager.WriteInt32(thisP_contract3, otherPlayer.MemoryAddress + PlayerOffsets.ContractAddress+8);

                // These counts are read after the swap, so numCont1 is the number of contracts
                // this player now holds, which live in the array that came from otherPlayer
                // through otherP_contractPointer; numCont2 mirrors it.
                int numCont1 = this.NumberOfContracts;
                int numCont2 = otherPlayer.NumberOfContracts;

                //Update player in base of contract
                for (int i = 0; i < numCont1; i++)
                {
                    // Entry i is a 4-byte pointer to a contract; its PersonPointer is set to this
                    // player's person block so the contract names its new holder.
                    int cpointer = ProcessManager.ReadInt32(otherP_contractPointer + (4*i));
                    Contract thisPContract = new Contract(cpointer);
                    thisPContract.PersonPointer = this.PersonMemoryAddress;
                }
                for (int z = 0; z < numCont2; z++)
                {
                    int cpointer = ProcessManager.ReadInt32(thisP_contractPointer + (4*z));
                    Contract otherPContract = new Contract(cpointer);
                    otherPContract.PersonPointer = otherPlayer.PersonMemoryAddress;

                }
                // True only when every read and write completed; any exception is swallowed and
                // the method returns false.
                result = true;
            }
            catch (Exception)
            {
            }

            return result;
        }

        [ShowInGUI(false)]
        public virtual bool HasFutureContract
        {
            get
            {
                // FutureContract can be null or a contract flagged IsNull, and both mean there is
                // no future contract.
                if (FutureContract != null && !FutureContract.IsNull) return true;
                else return false;
            }
        }

        [ShowInGUI(false)]
        public virtual bool HasContract
        {
            get
            {
                if (Contract != null && !Contract.IsNull) return true;
                else return false;
            }
        }

        [ShowInGUI(false)]
        public virtual bool HasLoanContract
        {
            get
            {
                // A loan contract exists only when the array holds at least two entries and the
                // second one is not a null contract.
                if (NumberOfContracts > 1 && LoanContract != null && !LoanContract.IsNull) return true;
                else return false;
            }
        }

        public virtual Contract Contract
        {
            get
            {
                // Reads the first pointer of the contracts array. When the header is 0 it returns
                // Contract(-1) instead of null, which callers detect through IsNull.
                int numCont = this.ContractAddress;
                if (numCont != 0)
                {
                    Contract con = new Contract(ProcessManager.ReadInt32(numCont));
                    return con;
                }
                else return new Contract(-1);
            }
        }
        
        [InternationalizedName("LoanContract")]
        public virtual Contract LoanContract
        {
            get
            {
                // The second entry, at array start + 4, is the loan contract; fewer than two
                // entries or no array gives Contract(-1).
                int contract1 = ProcessManager.ReadInt32(MemoryAddress + PlayerOffsets.ContractAddress);
                int numCont = NumberOfContracts;
                if (contract1 != 0 && numCont >= 2)
                {
                    Contract con = new Contract(ProcessManager.ReadInt32(contract1+4));
                    return con;
                }
                else return new Contract(-1);
            }


        }

        [ShowInGUI(false)]
        public byte NumberOfContracts
        {
            // The count is cast to byte, so a length above 255 would wrap; the setter changes only
            // the array's length.
            get { return (byte)ProcessManager.GetNumberOfObjects(MemoryAddress + PlayerOffsets.ContractAddress, 4); }
            set { ProcessManager.SetNumberOfObjects(MemoryAddress + PlayerOffsets.ContractAddress, value, 4); }
        }

        #region Relations
        [ShowInGUI(false)]
        private int RelationsAddress
        {
            get
            {
                // Two dereferences: the field holds a pointer to the relations header, and that
                // header's first int is the start of the 12-byte relation entries.
                int p = ProcessManager.ReadInt32(MemoryAddress + PlayerOffsets.RelationsAddress);
                return ProcessManager.ReadInt32(p);
            }
        }

        [ShowInGUI(false)]
        public virtual byte RelationsTotal
        {
            get {
                int p = ProcessManager.ReadInt32(MemoryAddress + PlayerOffsets.RelationsAddress);
                // Relation entries are 12 bytes, so the count is computed with element size 12.
                return (byte)ProcessManager.GetNumberOfObjects(p, 12);
            }
            set { 
                int p = ProcessManager.ReadInt32(MemoryAddress + PlayerOffsets.RelationsAddress);
                ProcessManager.SetNumberOfObjects(p, (RelationsTotal+1), 12); }
        }

        [ShowInGUI(false)]
        public virtual byte MaxRelations
        {
            get
            {
                int p = ProcessManager.ReadInt32(MemoryAddress + PlayerOffsets.RelationsAddress);
                // The number of 12-byte slots already allocated for the array, which caps how many
                // relations AddNewRelation can add without allocating memory.
                return (byte)ProcessManager.GetNumberOfPreAllocatedObjects(p, 12);
            }
        }

        /// <summary>
        /// Insert new Relation, the last one
        /// </summary>
        /// <returns> Reference to new relation otherwise null </returns>
        public virtual Relation AddNewRelation()
        {
            // Uses only spare preallocated capacity; returns null when the array is full or when
            // no template flag can be found.
            int numOfRelations = RelationsTotal;
            if (numOfRelations < MaxRelations)
            {
                //Put relation on new empty position
                int startR = RelationsAddress;
                // The new entry goes right after the last one, at start + RelationSize * count.
                // Example: four relations at S with size 12 put the new one at S + 48.
                int endR = startR + RelationOffsets.RelationSize * numOfRelations;
                //Take the flag of the first relation if existent, otherwise try to find a relation of another player
                int flag = 0;
                Relation tmpr = null;
                
                // An existing relation's Flag is copied because the new entry is given a flag
                // taken from a live one; the player's own first relation is tried first.
                if (this.Relations.Count > 0 && (tmpr = this.Relations[0]) != null)
                {
                    flag = tmpr.Flag;
                }
                else
                {
                    // Otherwise the first relation of any player in ObjectManager.Players is used,
                    // reading each player's relations from memory until one is found.
                    Player found = ObjectManager.Players.Find(p => p.Relations != null && p.Relations.Count > 0);
                    if(found != null && (tmpr = found.Relations[0])!=null)
                    {
                        flag = tmpr.Flag;
                    }
                }

                if (flag > 0)
                {
                    Relation r = new Relation(endR);
                    // The entry's fields are written before RelationsTotal is raised, and it
                    // starts as a LikesPerson relation pointing at address 0 for callers to retype
                    // or repoint.
                    r.Type = RelationType.LikesPerson;
                    r.ObjectAddress = 0;
                    r.Flag = flag;
                    RelationsTotal += 1;
                    return r;
                }
                else return null;
            }
            else return null;
        }


        public virtual List<Relation> Relations
        {
            get
            {
                int numOfRelations = RelationsTotal;
                // Counts of 100 or more are treated as unreadable and give null. Otherwise a fresh
                // list of views over each 12-byte entry is built on every access, so edits through
                // a returned Relation write straight to memory.
                if (numOfRelations < 100)
                {
                    int startR = RelationsAddress;
                    List<Relation> v1 = new List<Relation>();

                    for (int i = 0; i < numOfRelations; i++)
                    {
                        v1.Add(new Relation(startR + 12 * i));
                    }

                    return v1;
                }
                else return null;
            }
        }
        # endregion


        #region Scouting
        /// <summary>
        /// Cached scouting result, reused until three in-game months have passed since
        /// lastRatingCalculation, which holds the in-game date of that calculation.
        /// </summary>
        public PlayerRating _Rating;
        private DateTime lastRatingCalculation;
        /// <summary>
        /// These two fields cache the transfer check made by isTransfering for the lifetime of this
        /// object.
        /// </summary>
        private bool _isTransferLido = false;
        private bool _isTransfer = false;

        public PlayerRating PlayerRating
        {
            get
            {
                if (_Rating == null)
                {
                    // The first read builds a PlayerStatic snapshot, scores it with
                    // Scout.GetBestRatings and stores the in-game date.
                    PlayerStatic ps = new PlayerStatic(this);
                    this.lastRatingCalculation = Global.IngameDate;
                    _Rating = Scout.GetBestRatings(ref ps);
                    ps = null;
                    return _Rating;
                }
                else
                {
                    // The elapsed in-game time is taken as a TimeSpan, and ratings are recomputed
                    // once at least 90 days have passed or the date has gone back. Example: 100
                    // days means ratings are recomputed; 60 days means the cache is kept.
                    TimeSpan tick = Global.IngameDate - lastRatingCalculation;
                    if(tick.TotalDays >= 90 || tick.Ticks < 0) // 3 months
                    {
                        PlayerStatic ps = new PlayerStatic(this);
                        this.lastRatingCalculation = Global.IngameDate;
                        _Rating = Scout.GetBestRatings(ref ps);
                        ps = null;
                        return _Rating;
                    }
                    else return _Rating;
                }
            }
        }

        public PlayerPositionalRating PlayerPositionalRating(EnumPlayerPositions pos)
        {
            // Unlike PlayerRating, this takes a new snapshot and scores the position on every
            // call, with no caching.
            PlayerStatic ps = new PlayerStatic(this);
            return Scout.getPositionalPositionRating(ps, pos);
        }
        #endregion



        #region Skills & Personality
        [ShowInGUI(false)]
        private int AttributesAddress
        {
            // Pointer to the skills block; all attribute groups and Positions are views over this
            // same block, each reading its own fields.
            get { return ProcessManager.ReadInt32(this.MemoryAddress + PlayerOffsets.SkillsAddress); }
        }

        [ShowInGUI(false)]
        private int PersonalityAddress
        {
            // Personality lives in a separate block reached through its own pointer.
            get { return ProcessManager.ReadInt32(this.MemoryAddress + PlayerOffsets.PersonalityAddress); }
        }

        public virtual GoalKeeperAttributes GoalKeeperAttributes
        {
            get
            {
                // Each access reads the pointer again and creates a new wrapper, so no address is
                // kept between calls.
                return new GoalKeeperAttributes(AttributesAddress);
            }
        }

        public virtual MentalAttributes MentalAttributes
        {
            get
            {
                return new MentalAttributes(AttributesAddress);
            }
        }

        public virtual PhysicalAttributes PhysicalAttributes
        {
            get
            {
                return new PhysicalAttributes(AttributesAddress);
            }
        }

        public virtual HiddenAttributes HiddenAttributes
        {
            get
            {
                return new HiddenAttributes(AttributesAddress);
            }
        }

        public virtual TechnicalAttributes TechnicalAttributes
        {
            get
            {
                return new TechnicalAttributes(AttributesAddress);
            }
        }

        public virtual Positions Positions
        {
            get
            {
                return new Positions(AttributesAddress);
            }
        }

        /// <summary>
        /// Gets the Positional Attributes from a player
        /// </summary>
        public virtual NewPositions NewPositions
        {
            get
            {
                return new NewPositions(AttributesAddress);
            }
        }

        [ShowInGUI(false)]
        public virtual PersonalityAttributes PersonalityAttributes
        {
            get
            {
                return new PersonalityAttributes(PersonalityAddress);
            }
        }

        #region Moves
        public virtual long PreferedMoves
        {
            // 64-bit mask in which bit n-1 marks preferred move n, as tested by HasPreferedMove
            // and exported bit by bit in ExportToXML.
            get { return ProcessManager.ReadInt64(MemoryAddress + PlayerOffsets.PreferedMoves); }
            set { ProcessManager.WriteInt64(value, MemoryAddress + PlayerOffsets.PreferedMoves); }
        }

        /// <summary>
        /// Check if player has move at bit bit index
        /// </summary>
        /// <param name="bitIndex"> Value from 1 to 48 - each number represents a prefered move (result from strategies pane) </param>
        /// <returns>Return if contains or not - index bit trick</returns>
        [ShowInGUI(false)]
        public bool HasPreferedMove(int bitIndex)
        {
            // The mask is 2^(bitIndex-1); bitIndex 3 gives 4 (binary 100), so a stored value of 13
            // (1101) has move 3 set. Math.Pow returns a double, which holds these powers exactly
            // for indexes 1 to 48, so the cast to long loses nothing.
            long andmask = (long)Math.Pow(2, bitIndex-1);
            long x = PreferedMoves;
            long result = x & andmask;
            if (result == andmask)
            {
                return true;
            }
            else return false;
        }
        #endregion
        #endregion


        #region Contract & Status
        public virtual int Clausules_MinimumFeeRelease
        {
            get
            {
                // Returns the value of the first minimum-fee-release clause on the current
                // contract, or -1 when there is no contract, no clause list, an empty list or no
                // such clause.
                if (this.HasContract  && this.Contract != null && this.Contract.Clausules != null)
                {
                    List<Clausule> list = this.Contract.Clausules;
                    if (list.Count > 0)
                    {
                        foreach (Clausule c in list)
                        {
                            if (c.Type == ClausuleType.MinimumFeeRelease) return c.Value;
                        }
                        return -1;
                    }
                    else return -1;
                }
                else return -1;
            }
        }
        #endregion

        #region Transfers
        public Transfer Transfer
        {
            // A new Transfer view over the person block on each access.
            get { return new Transfer(this.PersonMemoryAddress); }
        }

        public bool isTransfering
        {
            get
            {
                // The check runs only once per Player object: later reads return the first answer
                // even if the game's transfer state has changed since.
                if (!this._isTransferLido)
                {
                    this._isTransferLido = true;
                    if (this.Transfer != null && this.Transfer.Date != null && this.Transfer.Details != null)
                    {
                        this._isTransfer = true;
                    }
                    else
                    {
                        this._isTransfer = false;
                    }
                }
                return this._isTransfer;
            }
        }

        [ReadOnly(true)]
        [ShowInGUI(false)]
        public int FutureContractAddress
        {
            get
            {
                // The getter reads the second of three slots (+4), while the setter writes the
                // same value into all three slots at +0, +4 and +8.
                return ProcessManager.ReadInt32(MemoryAddress + PlayerOffsets.FutureContractAddress + 4);
            }
            set
            {
                ProcessManager.WriteInt32(value, MemoryAddress + PlayerOffsets.FutureContractAddress);
                ProcessManager.WriteInt32(value, MemoryAddress + PlayerOffsets.FutureContractAddress + 4);
                ProcessManager.WriteInt32(value, MemoryAddress + PlayerOffsets.FutureContractAddress + 8);
            }
        }

        [ShowInGUI(false)]
        public byte FutureTransferStatus
        {
            get
            {
                // A single byte at +12, right after the three slots; ContractOffer reads the same
                // location as a 4-byte offer count.
                return ProcessManager.ReadByte(MemoryAddress + PlayerOffsets.FutureContractAddress + 12);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + PlayerOffsets.FutureContractAddress + 12);
            }
        }

        [ShowInGUI(false)]
        public Contract FutureContract
        {
            get
            {
                // The three slots are tried in order and the first positive one is used; each is
                // followed through two pointers to reach the contract address. Returns null, not
                // Contract(-1), when all three slots are zero or negative.
                int futurePointer = ProcessManager.ReadInt32(MemoryAddress + PlayerOffsets.FutureContractAddress);
                if (futurePointer > 0)
                {
                    futurePointer = ProcessManager.ReadInt32(futurePointer);
                    return new Contract(ProcessManager.ReadInt32(futurePointer));
                }
                futurePointer = ProcessManager.ReadInt32(MemoryAddress + PlayerOffsets.FutureContractAddress + 4);
                if (futurePointer > 0)
                {
                    futurePointer = ProcessManager.ReadInt32(futurePointer);
                    return new Contract(ProcessManager.ReadInt32(futurePointer));
                }
                futurePointer = ProcessManager.ReadInt32(MemoryAddress + PlayerOffsets.FutureContractAddress + 8);
                if (futurePointer > 0)
                {
                    futurePointer = ProcessManager.ReadInt32(futurePointer);
                    return new Contract(ProcessManager.ReadInt32(futurePointer));
                }
                
                return null;
            }
        }


        public List<Contract> ContractOffer
        {
            get
            {
                // The first slot is taken as the start of an array of offer pointers and the int
                // at +12 as the number of offers; only counts from 1 to 99 are accepted, otherwise
                // null is returned.
                int endPointFutureContractsAddr = ProcessManager.ReadInt32(MemoryAddress + PlayerOffsets.FutureContractAddress);
                int numOfOffers = ProcessManager.ReadInt32(MemoryAddress + PlayerOffsets.FutureContractAddress + 12);

                if (numOfOffers > 0 && numOfOffers < 100)
                {
                    List<Contract> offers = new List<Contract>();
                    for (int i = 0; i < numOfOffers; i++)
                    {
                        int contractPeriodP = ProcessManager.ReadInt32(endPointFutureContractsAddr + 4*i);
                        // The contract is read at offset 4 of the entry and kept only if its
                        // PersonPointer names this player.
                        Contract cpp = new Contract(ProcessManager.ReadInt32(contractPeriodP + 4));
                        if (cpp.PersonPointer == this.PersonMemoryAddress)
                        {
                            offers.Add(cpp);
                        }
                        else
                        {
                            // If not, the entry is followed through one more pointer and checked
                            // again; entries that fail both checks are dropped, so the list can be
                            // shorter than numOfOffers.
                            contractPeriodP = ProcessManager.ReadInt32(contractPeriodP);
                            cpp = new Contract(ProcessManager.ReadInt32(contractPeriodP + 4));
                            if (cpp.PersonPointer == this.PersonMemoryAddress)
                            {
                                offers.Add(cpp);
                            }
                        }
                    }
                    return offers;
                }
                else return null;
            }
        }
        #endregion

        #region Registration & Nation



        public int PlayerSID
        {
            // Read-only int at PlayerOffsets.ContractId.
            get { return ProcessManager.ReadInt32(MemoryAddress + PlayerOffsets.ContractId); }
        }

        [ReadOnly(true)]
        [ShowInGUI(false)]
        public virtual bool DeclaredForNation
        {
            get
            {
                // Only a byte of exactly 1 reads as true and any other value reads false; writes
                // always store 1 or 0.
                if (ProcessManager.ReadByte(MemoryAddress + PlayerOffsets.DeclaredForNation) == 1) return true;
                else return false;
            }
            set
            {
                if (value == true) ProcessManager.WriteByte(1, MemoryAddress + PlayerOffsets.DeclaredForNation);
                else ProcessManager.WriteByte(0, MemoryAddress + PlayerOffsets.DeclaredForNation);
            }
        }

        [ReadOnly(true)]
        [ShowInGUI(false)]
        public bool HasInternationalRetirement
        {
            get
            {
                // Only bit 0 of InternationalRetirement is considered.
                if ((InternationalRetirement & 0x1) == 0x0) return false;
                else return true;
            }
            set
            {
                if (value == true)
                {
                    // The bit is toggled with XOR only when it differs from the requested state,
                    // leaving the other bits untouched. Example: 0x06 set to true becomes 0x07;
                    // setting false on 0x06 changes nothing.
                    if ((InternationalRetirement & 0x1) == 0x0)
                    {
                        InternationalRetirement ^= 0x1;
                        return;
                    }
                }
                else
                {
                    if ((InternationalRetirement & 0x1) == 0x1)
                    {
                        InternationalRetirement ^= 0x1;
                        return;
                    }
                }
            }
        }

        [ReadOnly(true)]
        [ShowInGUI(false)]
        public byte InternationalRetirement
        {
            get
            {
                // Follows the pointer stored at MemoryAddress + 328 and reads or writes the byte 4
                // bytes into that block; this offset is written into the code rather than taken
                // from PlayerOffsets.
                int str = ProcessManager.ReadInt32(MemoryAddress + 328);
                return ProcessManager.ReadByte(str + 4);
            }
            set
            {
                int str = ProcessManager.ReadInt32(MemoryAddress + 328);
                ProcessManager.WriteByte(value, str + 4);
            }
        }

        [ShowInGUI(false)]
        public int InternationalRetirementDateAddress
        {
            get
            {
                // Raw int at a fixed offset of 44 from the record start, read and written
                // unchanged.
                return ProcessManager.ReadInt32(MemoryAddress + 44);

            }
            set
            {
                ProcessManager.WriteInt32(value, MemoryAddress + 44);
            }
        }


        public List<Nation> NationalitiesList
        {
            get
            {
                // The primary nation comes first when NationAddress is nonzero, then one Nation
                // per OtherNationality relation, built from that relation's ObjectAddress. A list
                // is always returned, possibly empty.
                List<Nation> nations = new List<Nation>();
                if(this.NationAddress !=0)
                {
                    nations.Add(new Nation(this.NationAddress));

                }
                if(this.Relations != null)
                {
                    foreach(Relation r in this.Relations)
                    {
                        if (r.Type == RelationType.OtherNationality)
                        {
                            nations.Add(new Nation(r.ObjectAddress));
                        }
                    }
                }
                return nations;
            }
        }


        [InternationalizedName("SquadNumber")]
        public virtual sbyte Number
        {
            get
            {
                // Priority order: a LeagueRegistration relation pointing at the current team, then
                // the loan contract, then the main contract. Returns -2 when the player has no
                // team or none of these apply.
                int TeamAdd = this.TeamAddress;
                if (TeamAdd > 0)
                {
                    if(this.Relations != null && this.RelationsTotal > 0)
                    {
                        foreach(Relation r in this.Relations)
                        {
                            if(r.Type == RelationType.LeagueRegistration)
                            {
                                if (r.ObjectAddress == TeamAdd)
                                {
                                    // The relation Value is cast to sbyte, so stored values above
                                    // 127 read as negative numbers.
                                    return (sbyte)r.Value;
                                }
                            }
                        }
                    }
                    if(this.HasLoanContract && !this.LoanContract.IsNull)
                    {
                        return this.LoanContract.SquadNumber;
                        
                    }
                    if(this.HasContract && !this.Contract.IsNull)
                    {
                        return this.Contract.SquadNumber;
                    }
                    return -2;
                    
                }
                else return -2;
            }
            set
            {
                // The number is written to the loan contract and the main contract when present,
                // then to the league registration relation.
                int TeamAdd = this.TeamAddress;
                if (TeamAdd > 0)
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
                        // The relation already pointing at the current team is preferred;
                        // otherwise the first LeagueRegistration relation is repointed to the
                        // team, but only when TeamAdd > 1000. Casting to byte wraps negatives, so
                        // -1 is stored as 255.
                        Relation r = this.Relations.Find(p => p.ObjectAddress == TeamAdd && p.Type == RelationType.LeagueRegistration);
                        if(r != null)
                        {
                            r.Value = (byte) value;
                            return;
                        }
                        else 
                        {
                            r = this.Relations.Find(p => p.Type == RelationType.LeagueRegistration);
                            if(r!=null && TeamAdd > 1000)
                            {
                                r.ObjectAddress = TeamAdd;
                                r.Value = (byte)value;
                            }
                        }
                    }
                }   
            }
        }

        [ShowInGUI(false)]
        public virtual DateTime JoinedCountry
        {
            get { return ProcessManager.ReadDateTime(MemoryAddress + PlayerOffsets.DateJoinedCountry); }
            set { ProcessManager.WriteDateTime(value, MemoryAddress + PlayerOffsets.DateJoinedCountry); }
        }

        public virtual Int16 DaysInCountry
        {
            get
            {
                // Finds the nation of the current team's club and returns DaysPassed from the
                // first lived-in entry whose ClubID equals that nation's ID or the address of one
                // of the nation's teams; -1 when there is no team, no entries or no match.
                List<LivedInCountry> countries = this.CountriesLivedIn;
                if(countries != null && countries.Count > 0 && this.TeamAddress > 0)
                {
                    Nation country = new Team(this.TeamAddress).Club.Nation;
                    if(country.MemoryAddress > 0)
                    { 
                        foreach(LivedInCountry inc in countries)
                        {
                            int cid = inc.ClubID;
                            if (cid == country.ID)
                            {
                                return inc.DaysPassed;
                            }
                            else
                            {
                                Team[] ts = country.Teams;
                                if(ts != null && ts.Length > 0)
                                {
                                    foreach(Team t in ts)
                                    {
                                        if(t.MemoryAddress == cid)
                                        {
                                            return inc.DaysPassed;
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
                // Uses the same matching as the getter and writes only the first matched entry;
                // with no match nothing is written.
                List<LivedInCountry> countries = this.CountriesLivedIn;
                if (countries != null && countries.Count > 0 && this.TeamAddress > 0)
                {
                    Nation country = new Team(this.TeamAddress).Club.Nation;
                    if (country.MemoryAddress > 0)
                    {
                        foreach (LivedInCountry inc in countries)
                        {
                            int cid = inc.ClubID;
                            if (cid == country.ID)
                            {
                                inc.DaysPassed = value;
                                return;
                            }
                            else
                            {
                                Team[] ts = country.Teams;
                                if (ts != null && ts.Length > 0)
                                {
                                    foreach (Team t in ts)
                                    {
                                        if (t.MemoryAddress == cid)
                                        {
                                            inc.DaysPassed = value;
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

        public virtual List<LivedInCountry> CountriesLivedIn
        {
            get
            {
                // Starts from the same field as the relations header but reads a separate array
                // 0x28 bytes into the block it points to.
                int p = ProcessManager.ReadInt32(MemoryAddress + PlayerOffsets.RelationsAddress);
                int n = ProcessManager.GetNumberOfObjects((p + 0x28), 4); //Gets the number of countrys the player have lived in
                int pointer = ProcessManager.ReadInt32((p + 0x28)); //get the pointer to the adresses on the array 
                List<LivedInCountry> countries = new List<LivedInCountry>();
                for (int i = 0; i < n; i++)
                {
                   int caddr = ProcessManager.ReadInt32(pointer + 4*i); //Get the real address of the struct where we gonna find the values

                   countries.Add(new LivedInCountry(caddr));
                   
                }
                return countries;
            }
        }

        #endregion

        #region private methods

        public bool ExportToCSV(string fname,out Exception error)
        {
            bool result = false;
            StreamWriter writer = null;
            try
            {
                error = null;
                // Writes semicolon-separated sections, each a title line, a header line and a
                // value line, with blank lines between them; StreamWriter replaces any existing
                // file of that name.
                writer = new StreamWriter(fname);
                writer.WriteLine("Personal Information");
                writer.WriteLine("Name;ID;Nation;Born;Height;Weight;Value;Price;Int Caps;Int Goals;Sub Caps;Sub Goals");
                // Value and price get the current currency symbol appended with no separator.
                writer.WriteLine(this.DisplayedName + ";" + this.ID.ToString() + ";" + this.Nation.Name + ";" + this.Born.ToShortDateString() + ";" + this.Height.ToString() + ";" + this.Weight.ToString() + ";" + this.Value.ToString() + CurrencyConverter.GetCurrentCurrencySymb() + ";" + this.AskValue.ToString() + CurrencyConverter.GetCurrentCurrencySymb() + ";" + this.IntCaps.ToString() + ";" + this.IntGoals.ToString() + ";" + this.U21Caps.ToString() + ";" + this.U21Goals.ToString());
                writer.WriteLine("");
                writer.WriteLine("Ability");
                writer.WriteLine("CA;PA;Difference");
                // Difference is PA minus CA; example: CA 120 and PA 150 give 30.
                int tmp = this.PA - this.CA;
                writer.WriteLine(this.CA.ToString() + ";" + this.PA.ToString() + ";" + tmp.ToString());
                writer.WriteLine("");
                writer.WriteLine("Reputation");
                writer.WriteLine("Home;World;Current");
                writer.WriteLine(this.HomeReputation + ";" + this.WorldReputation + ";" + this.CurrentReputation);
                StringBuilder sb = new StringBuilder();
                StringBuilder head = new StringBuilder();
                writer.WriteLine("");
                writer.WriteLine("GK Attributes");
                // Each attribute group is exported by reflection: every public property of the
                // group's runtime type becomes a column, its name in the header row and its value
                // in the value row, each followed by ';', so both rows end with a trailing
                // separator.
                Type t = GoalKeeperAttributes.GetType();
                foreach (System.Reflection.PropertyInfo p in t.GetProperties())
                {
                    sb.Append(p.GetValue(GoalKeeperAttributes, null) + ";");
                    head.Append(p.Name + ";");
                }
                writer.WriteLine(head);
                writer.WriteLine(sb);
                sb = new StringBuilder();
                head = new StringBuilder();
                writer.WriteLine("");
                writer.WriteLine("Technical Attributes");
                t = TechnicalAttributes.GetType();
                foreach (System.Reflection.PropertyInfo p in t.GetProperties())
                {
                    sb.Append(p.GetValue(TechnicalAttributes, null) + ";");
                    head.Append(p.Name + ";");
                }
                writer.WriteLine(head);
                writer.WriteLine(sb);
                sb = new StringBuilder();
                head = new StringBuilder();
                writer.WriteLine("");
                writer.WriteLine("Mental Attributes");
                t = MentalAttributes.GetType();
                foreach (System.Reflection.PropertyInfo p in t.GetProperties())
                {
                    sb.Append(p.GetValue(MentalAttributes, null) + ";");
                    head.Append(p.Name + ";");
                }
                writer.WriteLine(head);
                writer.WriteLine(sb);
                sb = new StringBuilder();
                head = new StringBuilder();
                writer.WriteLine("");
                writer.WriteLine("Physical Attributes");
                t = PhysicalAttributes.GetType();
                foreach (System.Reflection.PropertyInfo p in t.GetProperties())
                {
                    sb.Append(p.GetValue(PhysicalAttributes, null) + ";");
                    head.Append(p.Name + ";");
                }
                writer.WriteLine(head);
                writer.WriteLine(sb);
                sb = new StringBuilder();
                head = new StringBuilder();
                writer.WriteLine("");
                writer.WriteLine("Hidden Attributes");
                t = HiddenAttributes.GetType();
                foreach (System.Reflection.PropertyInfo p in t.GetProperties())
                {
                    sb.Append(p.GetValue(HiddenAttributes, null) + ";");
                    head.Append(p.Name + ";");
                }
                writer.WriteLine(head);
                writer.WriteLine(sb);
                sb = new StringBuilder();
                head = new StringBuilder();
                writer.WriteLine("");
                writer.WriteLine("Personality Attributes");
                t = PersonalityAttributes.GetType();
                foreach (System.Reflection.PropertyInfo p in t.GetProperties())
                {
                    sb.Append(p.GetValue(PersonalityAttributes, null) + ";");
                    head.Append(p.Name + ";");
                }
                writer.WriteLine(head);
                writer.WriteLine(sb);
                sb = new StringBuilder();
                head = new StringBuilder();
                writer.WriteLine("");
                writer.WriteLine("Positions");
                t = Positions.GetType();
                foreach (System.Reflection.PropertyInfo p in t.GetProperties())
                {
                    sb.Append(p.GetValue(Positions, null) + ";");
                    head.Append(p.Name + ";");
                }
                writer.WriteLine(head);
                writer.WriteLine(sb);
                sb = null; head = null;
                writer.Close();
                result = true;
            }
            catch (Exception ex)
            {
                // On any failure the exception is handed back through error and false is returned;
                // on success error is null.
                error = ex;
                result = false;
            }
            finally
            {
                if (writer != null) writer.Close();
            }
            return result;
        }

        public bool ExportToXML(String fname, out Exception error)
        {
            bool result = false;
            try
            {
                error = null;
                // The tree is built in memory and saved only at the end, so a failure before Save
                // writes no file.
                XmlDocument xml = new XmlDocument();
                // The document element is named "xml" and carries a version attribute; the Player
                // element is added under it.
                XmlElement xmlroot = xml.CreateElement("", "xml", "");
                xmlroot.SetAttribute("version", "1.0");
                xml.AppendChild(xmlroot);
                XmlElement xmldef = xml.DocumentElement;

                //general
                XmlElement p = xml.CreateElement("Player");
                XmlElement tmp = xml.CreateElement("General");
                XmlElement tmpe = xml.CreateElement("GameDate");
                // The game date is written as day/month/year without zero padding.
                tmpe.SetAttribute("Value", Global.IngameDate.Day + "/" + Global.IngameDate.Month + "/" + Global.IngameDate.Year);
                tmp.AppendChild(tmpe);
                tmpe = xml.CreateElement("Name");
                tmpe.SetAttribute("Value", this.DisplayedName);
                tmp.AppendChild(tmpe);
                tmpe = xml.CreateElement("UID");
                tmpe.SetAttribute("Value", this.ID.ToString());
                tmp.AppendChild(tmpe);
                tmpe = xml.CreateElement("NationID");
                tmpe.SetAttribute("Value", this.Nation.ID.ToString());
                tmp.AppendChild(tmpe);
                tmpe = xml.CreateElement("Born");
                // The short date format follows the current culture.
                tmpe.SetAttribute("Value", this.Born.ToShortDateString() != null ? this.Born.ToShortDateString() : "");
                tmp.AppendChild(tmpe);
                tmpe = xml.CreateElement("Age");
                tmpe.SetAttribute("Value", this.Age.ToString());
                tmp.AppendChild(tmpe);
                tmpe = xml.CreateElement("IntCaps");
                tmpe.SetAttribute("Value", this.IntCaps.ToString());
                tmp.AppendChild(tmpe);
                tmpe = xml.CreateElement("IntGoals");
                tmpe.SetAttribute("Value", this.IntGoals.ToString());
                tmp.AppendChild(tmpe);
                tmpe = xml.CreateElement("U21Caps");
                tmpe.SetAttribute("Value", this.U21Caps.ToString());
                tmp.AppendChild(tmpe);
                tmpe = xml.CreateElement("U21Goals");
                tmpe.SetAttribute("Value", this.U21Goals.ToString());
                tmp.AppendChild(tmpe);
                tmpe = xml.CreateElement("WorldReputation");
                tmpe.SetAttribute("Value", this.WorldReputation.ToString());
                tmp.AppendChild(tmpe);
                tmpe = xml.CreateElement("HomeReputation");
                tmpe.SetAttribute("Value", this.HomeReputation.ToString());
                tmp.AppendChild(tmpe);
                tmpe = xml.CreateElement("CurrentReputation");
                tmpe.SetAttribute("Value", this.CurrentReputation.ToString());
                tmp.AppendChild(tmpe);
                tmpe = xml.CreateElement("PA");
                tmpe.SetAttribute("Value", this.PA.ToString());
                tmp.AppendChild(tmpe);
                tmpe = xml.CreateElement("CA");
                tmpe.SetAttribute("Value", this.CA.ToString());
                tmp.AppendChild(tmpe);
                tmpe = xml.CreateElement("Price");
                // Price holds AskValue in the user's currency, without a symbol.
                tmpe.SetAttribute("Value", this.AskValue.ToString());
                tmp.AppendChild(tmpe);
                tmpe = xml.CreateElement("Height");
                tmpe.SetAttribute("Value", this.Height.ToString());
                tmp.AppendChild(tmpe);
                tmpe = xml.CreateElement("Weight");
                tmpe.SetAttribute("Value", this.Weight.ToString());
                tmp.AppendChild(tmpe);
                tmpe = xml.CreateElement("PositionsString");
                tmpe.SetAttribute("Value", this.Positions.PositionsDesc != null ? this.Positions.PositionsDesc : "");
                tmp.AppendChild(tmpe);
                p.AppendChild(tmp);

                //Attributes
                tmp = xml.CreateElement("Attributes");
                Type type = this.GoalKeeperAttributes.GetType();
                // Each attribute group becomes an element named after its runtime type, with one
                // child per public property except ID and the value in a Value attribute.
                XmlElement tmpe2 = xml.CreateElement(type.Name);
                foreach (System.Reflection.PropertyInfo j in type.GetProperties())
                {
                    if (!j.Name.Equals("ID"))
                    {
                        tmpe = xml.CreateElement(j.Name);
                        tmpe.SetAttribute("Value", j.GetValue(this.GoalKeeperAttributes, null) + "");
                        tmpe2.AppendChild(tmpe);
                    }
                }
                tmp.AppendChild(tmpe2);
                type = this.TechnicalAttributes.GetType();
                tmpe2 = xml.CreateElement(type.Name);
                foreach (System.Reflection.PropertyInfo j in type.GetProperties())
                {
                    if (!j.Name.Equals("ID"))
                    {
                        tmpe = xml.CreateElement(j.Name);
                        tmpe.SetAttribute("Value", j.GetValue(this.TechnicalAttributes, null) + "");
                        tmpe2.AppendChild(tmpe);
                    }
                }
                tmp.AppendChild(tmpe2);
                type = this.MentalAttributes.GetType();
                tmpe2 = xml.CreateElement(type.Name);
                foreach (System.Reflection.PropertyInfo j in type.GetProperties())
                {
                    if (!j.Name.Equals("ID"))
                    {
                        tmpe = xml.CreateElement(j.Name);
                        tmpe.SetAttribute("Value", j.GetValue(this.MentalAttributes, null) + "");
                        tmpe2.AppendChild(tmpe);
                    }
                }
                tmp.AppendChild(tmpe2);
                type = this.PhysicalAttributes.GetType();
                tmpe2 = xml.CreateElement(type.Name);
                foreach (System.Reflection.PropertyInfo j in type.GetProperties())
                {
                    if (!j.Name.Equals("ID"))
                    {
                        tmpe = xml.CreateElement(j.Name);
                        tmpe.SetAttribute("Value", j.GetValue(this.PhysicalAttributes, null) + "");
                        tmpe2.AppendChild(tmpe);
                    }
                }
                tmp.AppendChild(tmpe2);
                type = this.HiddenAttributes.GetType();
                tmpe2 = xml.CreateElement(type.Name);
                foreach (System.Reflection.PropertyInfo j in type.GetProperties())
                {
                    if (!j.Name.Equals("ID"))
                    {
                        tmpe = xml.CreateElement(j.Name);
                        tmpe.SetAttribute("Value", j.GetValue(this.HiddenAttributes, null) + "");
                        tmpe2.AppendChild(tmpe);
                    }
                }
                tmp.AppendChild(tmpe2);
                type = this.PersonalityAttributes.GetType();
                tmpe2 = xml.CreateElement(type.Name);
                foreach (System.Reflection.PropertyInfo j in type.GetProperties())
                {
                    if (!j.Name.Equals("ID"))
                    {
                        tmpe = xml.CreateElement(j.Name);
                        tmpe.SetAttribute("Value", j.GetValue(this.PersonalityAttributes, null) + "");
                        tmpe2.AppendChild(tmpe);
                    }
                }
                tmp.AppendChild(tmpe2);
                p.AppendChild(tmp);

                //positions
                tmp = xml.CreateElement("Positions");
                // Positions properties go directly under the Positions element, again skipping ID.
                type = this.Positions.GetType();
                foreach (System.Reflection.PropertyInfo j in type.GetProperties())
                {
                    if (!j.Name.Equals("ID"))
                    {
                        tmpe = xml.CreateElement(j.Name);
                        tmpe.SetAttribute("Value", j.GetValue(this.Positions, null) + "");
                        tmp.AppendChild(tmpe);
                    }
                }
                p.AppendChild(tmp);

                //ppm
                tmp = xml.CreateElement("PPMs");
                long val = this.PreferedMoves;
                tmpe = xml.CreateElement("PPMVal");
                tmpe.SetAttribute("Value", val.ToString());
                tmp.AppendChild(tmpe);
                // BitConverter yields the bytes in the machine's little-endian order, so BitArray
                // index j is bit j of PreferedMoves and PPMj matches HasPreferedMove(j + 1).
                // Example: a value of 5 gives PPM0=1, PPM1=0 and PPM2=1.
                byte[] bytes = BitConverter.GetBytes(val);
                BitArray ba = new BitArray(bytes);
                // Only the low 48 bits are exported as separate elements; the full value is in
                // PPMVal.
                for (int j = 0; j < 48; j++)
                {
                    tmpe = xml.CreateElement("PPM" + j);
                    int tmp1 = j + 1;
                    if (ba[tmp1 - 1])
                    {
                        tmpe.SetAttribute("Value", "1");
                    }
                    else
                    {
                        tmpe.SetAttribute("Value", "0");
                    }
                    tmp.AppendChild(tmpe);
                }
                p.AppendChild(tmp);



                xmldef.AppendChild(p);
                xml.Save(fname);
                result = true;
            }
            catch (Exception ex)
            {
                error = ex;
                result = false;
            }
            return result;
        }
        #endregion

        #region Interest of other clubs in the player
        ///<summary>
        ///Get clubs that are interested in the player
        ///</summary>
        public virtual List<Club> InterestedClubs
        {
            get
            {
                if (PlayerOffsets.InterestedClubs == 0) return new List<Club>(); //Not supported
                
                List<Club> l = new List<Club>();
                // Entries are 4-byte club OtherID values, not addresses, matched against
                // ObjectManager.Clubs; IDs with no loaded club are skipped, so the list can be
                // shorter than NumberOfInterestedClubs.
                int numClubs = ProcessManager.GetNumberOfObjects(MemoryAddress + PlayerOffsets.InterestedClubs, 4);
                int pointer = ProcessManager.ReadInt32(MemoryAddress + PlayerOffsets.InterestedClubs);
                for (int i = 0; i < numClubs; i++)
                {
                    int clubOtherID = ProcessManager.ReadInt32(pointer + 4 * i);
                    Club c = ObjectManager.Clubs.Find(p => { return p.OtherID == clubOtherID; });
                    if(c != null)
                    {
                        l.Add(c);
                    }
                }
                return l;
            }
        }

        public virtual string InterestedClubsString
        {
            get
            {
                // Short names are joined with commas; no clubs gives an empty string.
                List<Club> ls = this.InterestedClubs;
                string str = "";
                int j=0;
                foreach (Club c in ls)
                {
                    if (j == 0)
                    {
                        str += c.ShortName;
                    }
                    else
                    {
                        str += "," + c.ShortName;
                    }
                    j += 1;
                }
                return str;
            }
        }


        public virtual int NumberOfInterestedClubs
        {
            get
            {
                if (PlayerOffsets.InterestedClubs == 0) return 0; //Not supported
                // The raw array length, which counts IDs even when no loaded club matches them.
                int num = ProcessManager.GetNumberOfObjects(MemoryAddress + PlayerOffsets.InterestedClubs, 4);
                return num;
            }
        }

        public virtual bool isClubInterested(int cOtherID)
        {
            // Compares the stored OtherIDs directly without loading clubs and returns at the first
            // match.
            if (PlayerOffsets.InterestedClubs == 0) return false;
            int numClubs = ProcessManager.GetNumberOfObjects(MemoryAddress + PlayerOffsets.InterestedClubs, 4);
            int pointer = ProcessManager.ReadInt32(MemoryAddress + PlayerOffsets.InterestedClubs);
            for (int i = 0; i < numClubs; i++)
            {
                int clubOtherID = ProcessManager.ReadInt32(pointer + 4 * i);
                if (clubOtherID == cOtherID)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        public bool IsWonderKid
        {
            get
            {
                // All three limits must hold. Example: Age 19, CA 150 and CurrentReputation 7000
                // give true; CA 144 with the same age and reputation gives false.
                if (this.Age <= 20 && this.CA >= 145 && this.CurrentReputation >= 6800) return true;
                return false;
            }
        }

        #region Player actions

        #region Registrations
        public bool RegisterToUEFA()
        {
            Player currentP = this;
            bool previousRegistration = false;
            // Nothing is changed and false is returned unless the player has at least one
            // relation.
            if(currentP != null && currentP.Relations != null && currentP.RelationsTotal > 0)
            {
                Relation lastResort = null;
                bool found = false;
                // An existing UEFARegistration is repointed to the current team and the scan
                // stops; league and squad registrations are left alone, and any other relation is
                // remembered, so lastResort ends as the last such relation seen.
                foreach(Relation r in currentP.Relations)
                {
                    switch(r.Type)
                    {
                        case RelationType.UEFARegistration:
                            r.ObjectAddress = currentP.TeamAddress;
                            found = true;
                            break;
                        case RelationType.LeagueRegistration:
                            break;
                        case RelationType.SquadRegistration:
                            break;
                        default: 
                                lastResort = r;
                                break;
                    }
                    if (found) break;
                }
                // With no UEFA registration found, that spare relation is retyped into one for the
                // current team.
                if(!found && lastResort != null)
                {
                     lastResort.Type = RelationType.UEFARegistration;
                    lastResort.ObjectAddress = currentP.TeamAddress;
                }

                // Relations is rebuilt from memory here, so the search sees the changes just
                // written.
                Relation relation = currentP.Relations.Find(p => p.Type == RelationType.UEFARegistration && p.ObjectAddress == currentP.TeamAddress);
                if(relation != null)
                {
                    Relation relationLast = null;
                    // Searching from the end, the last relation that is not a league or squad
                    // registration is chosen and swapped with the UEFA registration through
                    // Relation.swapRelationsPosition. The method returns true only when a UEFA
                    // registration for the current team exists at this point.
                    for(int i = currentP.Relations.Count -1; i >= 0; i--)
                    {
                        if(    currentP.Relations[i].Type != RelationType.LeagueRegistration &&
                                currentP.Relations[i].Type  != RelationType.SquadRegistration)
                        {
                            relationLast = currentP.Relations[i];
                            break;
                        }
                    }
                    Relation.swapRelationsPosition(relation, relationLast);
                    previousRegistration = true;

                }


            }
            return previousRegistration;
        }
        #endregion


        public void RemoveIntWithdrawal()
        {
            Player currentP = this;
            if(currentP != null && currentP.Relations != null && currentP.RelationsTotal > 0)
            {
                // The first InternationalWithdrawal relation is rewritten as a LikesPerson
                // relation pointing at this player's own record with value 100; the slot is
                // reused, not removed, and nothing happens when there is none.
                Relation r = currentP.Relations.Find(rel => { return rel.Type == RelationType.InternationalWithdrawal; });
                if (r == null) return;
                r.ObjectAddress = MemoryAddress;
                r.Type = RelationType.LikesPerson;
                r.Value = 100;
            }
        }
   

         /// <summary>
        /// Makes player country grown 
        /// </summary>
        /// <returns> if was possible or not </returns>
        public bool MakeCountryGrown()
        {
            Player p = this;
           
            // A contract is required; the target country is the nation of the contract's club,
            // replaced by the loan club's nation when the player is on loan.
            if (p.HasContract)
            {
                int countryMemoryAddress = p.Contract.Club.Nation.MemoryAddress;
                if (p.HasLoanContract)
                {
                    countryMemoryAddress = p.LoanContract.Club.Nation.MemoryAddress;
                }

                //Try to find existing relation and make it work
                if (p.RelationsTotal > 0 && p.Relations != null)
                {
                    Relation ri = null; 
                    foreach(Relation r in p.Relations)
                    {
                        // An existing LikesCountry relation of either age band is repointed to the
                        // country and the method returns at once. Otherwise ri ends as the last
                        // relation whose type is outside the four club- and country-grown types
                        // and is not a registration or nationality relation.
                        if(r.Type != RelationType.FormedAtClub_0_21 &&
                            r.Type != RelationType.FormedAtClub_15_21 &&
                            r.Type != RelationType.LikesCountry_0_21 &&
                            r.Type != RelationType.LikesCountry_15_21 &&
                            r.Type != RelationType.LeagueRegistration &&
                            r.Type != RelationType.SquadRegistration &&
                            r.Type != RelationType.UEFARegistration &&
                            r.Type != RelationType.OtherNationality)
                        {
                            ri = r;
                        }
                        else
                        {
                            if (r.Type == RelationType.LikesCountry_0_21 || r.Type == RelationType.LikesCountry_15_21)
                            {
                                r.ObjectAddress = countryMemoryAddress;
                                 return true;
                            }
                        }
                    }
                    if (ri == null)
                    {
                        // Otherwise the first club-grown relation, if any, is reused.
                        ri = p.Relations.Find(rel => rel.Type == RelationType.FormedAtClub_0_21 || rel.Type == RelationType.FormedAtClub_15_21);
                    }
                    if (ri != null)
                    {
                        // The chosen relation is rewritten as LikesCountry_15_21 pointing at the
                        // country with value 1, replacing whatever it held before.
                        ri.ObjectAddress = countryMemoryAddress;
                        ri.ObjectType = RelationObjectType.Country;
                        ri.Type = RelationType.LikesCountry_15_21;
                        ri.Value = 1;
                        return true;
                    }
                    
                }

            }

            // False when there is no contract or no relations.
            return false;
        }


        /// <summary>
        /// Makes player home grown
        /// </summary>
        /// <returns>if was possible or not</returns>
        public bool MakeHomeGrown()
        {
            Player p = this;

            // Follows the MakeCountryGrown pattern for FormedAtClub relations and the current
            // team: an existing FormedAtClub relation is repointed to TeamAddress, otherwise a
            // spare relation is rewritten as FormedAtClub_15_21 with a ClubV2 object type and
            // value 0.
            if (p.HasContract && p.RelationsTotal > 0 && p.Relations != null)
            {
                Relation ri = null;
                foreach (Relation r in p.Relations)
                {
                    if( r.Type != RelationType.FormedAtClub_0_21 &&
                        r.Type != RelationType.FormedAtClub_15_21 &&
                        r.Type != RelationType.LikesCountry_15_21 &&
                        r.Type != RelationType.LikesCountry_0_21 &&
                        r.Type != RelationType.LeagueRegistration &&
                        r.Type != RelationType.SquadRegistration &&
                        r.Type != RelationType.UEFARegistration &&
                        r.Type != RelationType.OtherNationality)
                    {
                        ri = r;
                    }
                    else
                    {
                        if (r.Type == RelationType.FormedAtClub_0_21 || r.Type == RelationType.FormedAtClub_15_21)
                        {
                            r.ObjectAddress = p.TeamAddress;
                            return true;
                        }
                    }
                }
                if (ri == null)
                {
                    ri = p.Relations.Find(rel => rel.Type == RelationType.LikesCountry_15_21 || rel.Type == RelationType.LikesCountry_0_21);
                }
                if (ri != null)
                {
                    ri.ObjectAddress = p.TeamAddress;
                    ri.ObjectType = RelationObjectType.ClubV2;
                    ri.Type = RelationType.FormedAtClub_15_21;
                    ri.Value = 0;
                    return true;
                }
            }

            return false;
        }

        public bool IsCountryGrown()
        {
            Player p = this;
            if (p.HasContract && p.RelationsTotal > 0 && p.Relations != null)
            {
                // True when any LikesCountry relation points at the nation of the loan club if on
                // loan, else of the contract's club, which is the same country MakeCountryGrown
                // writes.
                List<Relation> ri = p.Relations.FindAll(r => r.Type == RelationType.LikesCountry_0_21 || r.Type == RelationType.LikesCountry_15_21);
                if (ri == null || ri.Count == 0) return false;

                int ccountry = p.HasLoanContract ? p.LoanContract.Club.Nation.MemoryAddress : p.Contract.Club.Nation.MemoryAddress;

                foreach (Relation r in ri)
                {
                    if (r.ObjectAddress == ccountry)
                    {
                        return true;
                    }
                }
                return false;
            }
            return false;
        }


        public bool IsHomeGrown()
        {
            Player p = this;
            if (p.HasContract && p.RelationsTotal > 0 && p.Relations != null)
            {
                //Try to find existing relation and make it work
                List<Relation> ri = p.Relations.FindAll(r => r.Type == RelationType.FormedAtClub_0_21 || r.Type == RelationType.FormedAtClub_15_21);
                // True when any FormedAtClub relation points at the current TeamAddress, the value
                // MakeHomeGrown writes.
                if (ri == null || ri.Count == 0) return false;

                int cclub = p.TeamAddress;

                foreach (Relation r in ri)
                {
                    if (r.ObjectAddress == cclub)
                    {
                        return true;
                    }
                }
                return false;
            }
            return false;
        }
        #endregion
    }
}
