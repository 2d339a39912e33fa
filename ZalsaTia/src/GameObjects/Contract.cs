/*
 * Wraps a contract record in the game process's memory: most properties read or write a field at
 * MemoryAddress plus a ContractOffsets offset each time they are used, so the class keeps no copy
 * of the data. Money fields pass through CurrencyConverter on read and on write, and
 * TransferStatus splits one status byte into transfer and loan parts. Clausules, bonuses and
 * unhappiness entries live in arrays reached through a pointer stored in the contract, with a
 * count byte four bytes after that pointer. The list properties build fresh wrapper objects over
 * those arrays on every call, and the bonus amount properties search that list by type.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;

using ZalsaTia.Offsets;
using ZalsaTia.Attributes;
using ZalsaTia.DataManagment;
using ZalsaTia.Converters;
using ZalsaTia;
using NORVATEC_Core.Managers;

namespace ZalsaTia.GameObjects
{
    public class Contract : BaseObject
    {

        public bool IsNull
        {
            get
            {
                // An address of -1 marks a wrapper with no contract record behind it, so callers
                // test IsNull before reading other fields.
                if (MemoryAddress == -1)
                    return true;
                return false;
            }
        }

        public enum ContractOrigination : int
        {
            Player = 0,
        }

        #region Constructor
        public Contract(int memoryAddress)
            : base(memoryAddress)
        {
        }
        #endregion

        #region Basic
        public int ClubPointer
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + ContractOffsets.ClubPointer);
            }
            set
            {
                ProcessManager.WriteInt32(value, MemoryAddress + ContractOffsets.ClubPointer, false);
            }
        }

        public int PersonPointer
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + ContractOffsets.PersonPointer);
            }
            set
            {
                ProcessManager.WriteInt32(value, MemoryAddress + ContractOffsets.PersonPointer, false);
            }
        }

        public Club Club
        {
            get
            {
                // A new Club wrapper is built on every get from the pointer as it is at that
                // moment, so writing ClubPointer changes what later gets return.
                return new Club(ClubPointer);
            }

        }

        #endregion

        #region ContractExpiry

        public DateTime ContractExpiryDate
        {
            get { return ProcessManager.ReadDateTime(MemoryAddress + ContractOffsets.ContractExpiresDays); }
            set { ProcessManager.WriteDateTime(value, MemoryAddress + ContractOffsets.ContractExpiresDays); }
        }

        public DateTime ContractStarted
        {
            get { return ProcessManager.ReadDateTime(MemoryAddress + ContractOffsets.ContractStarted); }
            set { ProcessManager.WriteDateTime(value, MemoryAddress + ContractOffsets.ContractStarted); }
        }
        #endregion

        public int AppearanceBonus
        {
            get
            {
                // Returns 0 when the contract has no bonus of this type, and the setter then does
                // nothing, so a bonus cannot be created through this property; GoalBonus and
                // CleanSheetBonus behave the same way.
                Bonus bonus = FindBonus(BonusType.AppearanceFee);
                if (bonus != null)
                    return bonus.Value;
                return 0;
            }
            set
            {
                Bonus bonus = FindBonus(BonusType.AppearanceFee);
                if (bonus != null)
                    bonus.Value = value;
            }

        }

        public int GoalBonus
        {
            get
            {
                Bonus bonus = FindBonus(BonusType.GoalBonus);
                if (bonus != null)
                    return bonus.Value;
                return 0;
            }
            set
            {
                Bonus bonus = FindBonus(BonusType.GoalBonus);
                if (bonus != null)
                    bonus.Value = value;
            }
        }

        public int CleanSheetBonus
        {
            get
            {
                Bonus bonus = FindBonus(BonusType.CleanSheetBonus);
                if (bonus != null)
                    return bonus.Value;
                return 0;
            }
            set
            {
                Bonus bonus = FindBonus(BonusType.CleanSheetBonus);
                if (bonus != null)
                    bonus.Value = value;
            }
        }

        public int WagePerWeek
        {
            // The wage is stored as an int in the game's currency and is converted to the used
            // currency on read and back on write.
            get { return CurrencyConverter.ConvertToUsedCurrency(ProcessManager.ReadInt32(MemoryAddress + ContractOffsets.Wages)); }
            set { ProcessManager.WriteInt32(CurrencyConverter.ConvertToGameCurrency(value), MemoryAddress + ContractOffsets.Wages); }
        }

        public byte ContractType
        {
            get { return ProcessManager.ReadByte(MemoryAddress + ContractOffsets.ContractType); }
            set { ProcessManager.WriteByte(value, MemoryAddress + ContractOffsets.ContractType); }
        }

        public TeamStatus TeamStatus
        {
            // The byte is cast straight to the enum, so a byte with no matching member comes back
            // as a bare number.
            get { return (TeamStatus)ProcessManager.ReadByte(MemoryAddress + ContractOffsets.TeamStatus); }
            set { ProcessManager.WriteByte((byte)value, MemoryAddress + ContractOffsets.TeamStatus); }
        }

        public TransferStatus TransferStatus
        {
            get
            {
                // One byte holds both the transfer and the loan state; it is decoded into two
                // fields here and recombined in the setter.
                byte TS = ProcessManager.ReadByte(MemoryAddress + ContractOffsets.TransferStatus);
                TransferStatus status = TransferStatus.getPlayerTransfStatus(TS);
                return status;
            }
            set
            {
                byte val = TransferStatus.setPlayerTransfStatus(value);
                ProcessManager.WriteByte(val, MemoryAddress + ContractOffsets.TransferStatus);
            }
        }

        public int AgreedPrice
        {
            get { return CurrencyConverter.ConvertToUsedCurrency(ProcessManager.ReadInt32(MemoryAddress + ContractOffsets.AgreedPrice), false); }
            set { ProcessManager.WriteInt32(CurrencyConverter.ConvertToGameCurrency(value, false), MemoryAddress + ContractOffsets.AgreedPrice); }
        }

        public SByte Happiness
        {
            get { return ProcessManager.ReadSByte(MemoryAddress + ContractOffsets.Happiness); }
            set { ProcessManager.WriteSByte(value, MemoryAddress + ContractOffsets.Happiness); }
        }

        //Unhappiness
        private int UnhappinessAddress
        {
            get
            {
                // The contract stores a pointer to an array of 4-byte pointers, one per
                // unhappiness entry; the entry count is the byte at Unhappy + 4.
                return ProcessManager.ReadInt32(MemoryAddress + ContractOffsets.Unhappy);
            }
        }

        public byte NumberOfUnhappinessMotives
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + ContractOffsets.Unhappy + 4);

            }
            set
            {
                // Writing the count only changes how many pointer slots Unhappiness reads; the
                // array itself is untouched.
                ProcessManager.WriteByte(value, MemoryAddress + ContractOffsets.Unhappy + 4);
            }
        }

        public byte NumberOfCurrentUnhappinessMotives
        {
            get
            {
                // Counts entries still in force. An EndDate of 1 January 1900 is treated as
                // open-ended and counted, and any other EndDate is counted only if it is later
                // than Global.IngameDate. For example, with the in-game date at 10 March, an entry
                // ending on 10 March is skipped and one ending on 11 March is counted.
                byte number = 0;
                List<PlayerUnhappiness> UnhappinessList = Unhappiness;
                if (UnhappinessList != null)
                {
                    foreach (PlayerUnhappiness pu in UnhappinessList)
                    {
                        if (!pu.EndDate.Equals(new DateTime(1900, 1, 1)) && Global.IngameDate.Subtract(pu.EndDate).Ticks >= 0)
                            continue;

                        number++;
                    }
                }

                return number;
            }
        }

        public virtual List<PlayerUnhappiness> Unhappiness
        {
            get
            {
                int number = NumberOfUnhappinessMotives;
                // A count of 100 or more yields null instead of a huge list. A non-positive array
                // pointer also yields null, while a count of zero gives an empty list.
                if (number < 100)
                {
                    int address = UnhappinessAddress;
                    if (address > 0)
                    {
                        List<PlayerUnhappiness> list = new List<PlayerUnhappiness>();
                        for (int i = 0; i < number; i++)
                        {
                            // Each slot holds a pointer, so the entry address is read from address
                            // + 4 * i, unlike clausules and bonuses, whose records sit inline.
                            int addr = ProcessManager.ReadInt32(address + 4 * i);
                            list.Add(new PlayerUnhappiness(addr));
                        }
                        return list;
                    }
                }
                return null;
            }
        }

        public SByte SquadNumber
        {
            get { return ProcessManager.ReadSByte(MemoryAddress + ContractOffsets.SquadNumber); }
            set { ProcessManager.WriteSByte(value, MemoryAddress + ContractOffsets.SquadNumber); }
        }

        public JobType JobType
        {
            get { return (JobType)ProcessManager.ReadByte(MemoryAddress + ContractOffsets.JobType); }
            set { ProcessManager.WriteByte((byte)value, MemoryAddress + ContractOffsets.JobType); }
        }

        public string Job
        {
            get
            {
                // Concatenating an enum gives its member name, or its number when the value has no
                // named member. A number therefore selects the shared J entry: an undefined value
                // of 200 looks up /MainWindow/JobType/J/@Name, while a named member X looks up
                // /MainWindow/JobType/X/@Name. Both lookups fall back to Unknown followed by the
                // value.
                string jobType = "" + JobType;

                int jobint;
                bool isNumber = int.TryParse(jobType, out jobint);
                if (!isNumber)
                    jobType = LanguageManager.getString("/MainWindow/JobType/" + jobType + "/@Name", "Unknown (" + JobType + ")");
                else
                    jobType = LanguageManager.getString("/MainWindow/JobType/J" + "/@Name", "Unknown (" + JobType + ")");
                return jobType;
            }
        }



        //Clausules
        private int ClausulesAddress
        {
            get
            {
                // Points to an inline array of 12-byte clausule records; the used count is the
                // byte at Clausules + 4 and the capacity is the byte at Clausules + 5.
                return ProcessManager.ReadInt32(MemoryAddress + ContractOffsets.Clausules);
            }
        }

        public byte NumberOfClausules
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + ContractOffsets.Clausules + 4);
            }
            set
            {
                // Changing the count neither touches the array nor checks it against MaxClausules.
                ProcessManager.WriteByte(value, MemoryAddress + ContractOffsets.Clausules + 4);
            }
        }

        public byte MaxClausules
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + ContractOffsets.Clausules + 5);
            }
        }


        public virtual Clausule AddNewClausule()
        {
            // Writes a clausule into the next free 12-byte slot, and only while the count is below
            // MaxClausules. The new record needs a Flag value, which is copied from this
            // contract's first clausule or, when it has none, from the first clausule of the first
            // player in ObjectManager.Players whose contract has any. If no positive flag is
            // found, nothing is written and null is returned.
            int numberOfClausules = NumberOfClausules;
            if (numberOfClausules < MaxClausules)
            {
                int cAddress = ClausulesAddress;
                // With 3 clausules at base B, the new record goes at B + 12 * 3 = B + 36.
                int newAddress = cAddress + 12 * numberOfClausules;

                //read flag from first clausule
                int flag = 0;
                Clausule firstClausule = null;
                List<Clausule> clausules = Clausules;
                if (clausules != null && clausules.Count > 0)
                {
                    firstClausule = clausules[0];
                    if (firstClausule != null)
                        flag = firstClausule.Flag;
                }
                else
                {
                    Player player = ObjectManager.Players.Find(p => p.HasContract && p.Contract != null && p.Contract.Clausules != null && p.Contract.Clausules.Count > 0);
                    if (player != null)
                    {
                        firstClausule = player.Contract.Clausules[0];
                        if (firstClausule != null)
                            flag = firstClausule.Flag;
                    }


                }


                if (flag > 0)
                {
                    Clausule clausule = new Clausule(newAddress);
                    clausule.Flag = flag;
                    // The count is raised only after the flag is written, so the slot is filled
                    // before it joins the list. The new clausule's other fields keep whatever
                    // bytes were already in that slot until the caller sets them.
                    NumberOfClausules++;
                    return clausule;
                }
                return null;
            }

            return null;
        }
        public virtual List<Clausule> Clausules
        {
            get
            {
                // Uses the same guards as Unhappiness: a count of 100 or more, or a non-positive
                // pointer, yields null. Records are addressed inline at address + 12 * i.
                int number = NumberOfClausules;
                if (number < 100)
                {
                    int address = ClausulesAddress;
                    if (address > 0)
                    {
                        List<Clausule> list = new List<Clausule>();
                        for (int i = 0; i < number; i++)
                        {
                            list.Add(new Clausule(address + 12 * i));
                        }
                        return list;
                    }
                }
                return null;
            }
        }

        //Bonus
        private Bonus FindBonus(BonusType type)
        {
            // Returns the first bonus whose Type matches, or null when the list cannot be read or
            // holds no bonus of that type.
            List<Bonus> list = Bonus;
            if (list == null)
                return null;
            return list.Find(p => p.Type == type);
        }

        private int BonusAddress
        {
            get
            {
                // Points to an inline array of 12-byte bonus records, whose count is the byte at
                // Bonus + 4.
                return ProcessManager.ReadInt32(MemoryAddress + ContractOffsets.Bonus);
            }
        }

        public byte NumberOfBonus
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + ContractOffsets.Bonus + 4);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + ContractOffsets.Bonus + 4);
            }
        }

        public virtual List<Bonus> Bonus
        {
            get
            {
                int number = NumberOfBonus;
                // A count of 10 or more yields null, a lower limit than the 100 used for clausules
                // and unhappiness; the bonus amount properties then read as 0 and ignore writes.
                if (number < 10)
                {
                    int address = BonusAddress;
                    if (address > 0)
                    {
                        List<Bonus> list = new List<Bonus>();
                        for (int i = 0; i < number; i++)
                        {
                            list.Add(new Bonus(address + 12 * i));
                        }
                        return list;
                    }
                }
                return null;
            }
        }


    }

    /// <summary>
    /// Wraps one 12-byte record in a contract's bonus array, holding a type byte and a
    /// currency-converted amount.
    /// </summary>
    public class Bonus : BaseObject
    {
        public Bonus(int memoryAddress)
            : base(memoryAddress)
        { }

        public BonusType Type
        {
            get { return (BonusType)ProcessManager.ReadByte(MemoryAddress + ContractOffsets.BonusType); }
            set { ProcessManager.WriteByte((byte)value, MemoryAddress + ContractOffsets.BonusType); }
        }

        public int Value
        {
            get { return CurrencyConverter.ConvertToUsedCurrency(ProcessManager.ReadInt32(MemoryAddress + ContractOffsets.BonusValue), false); }
            set { ProcessManager.WriteInt32(CurrencyConverter.ConvertToGameCurrency(value, false), MemoryAddress + ContractOffsets.BonusValue); }
        }


    }

    /// <summary>
    /// Holds the decoded transfer and loan parts of the contract's status byte and converts between
    /// the two forms through the static pair below.
    /// </summary>
    public class TransferStatus    //Transfer-Listed
    {//will operate on transfer and on loan bytes
        public TransfStatus Transfer;
        public TransfStatus Loan;

        public static TransferStatus getPlayerTransfStatus(int val)
        {
            TransferStatus playerTS = new TransferStatus();
            // The byte is widened to a short and turned into two bytes so that BitArray can index
            // it; on a little-endian machine, bits 0 to 7 come from the status byte.
            byte[] transf_loan = BitConverter.GetBytes(Convert.ToInt16((byte)val)); //Transl into byte
            BitArray bits = new BitArray(transf_loan);  //Translate into bits

            // Transfer bits are tested in the order 0, 2, 3, 4, so when several are set the first
            // one in that order wins. If none is set, Transfer keeps its default enum value. For
            // example, byte 3 (bits 0 and 1) gives TransListed and Loan.
            if (bits[0])
                { playerTS.Transfer = TransfStatus.TransListed; }
            else if (bits[2])
                { playerTS.Transfer = TransfStatus.TransNone; }
            else if (bits[3])
                { playerTS.Transfer = TransfStatus.TransByRequ; }
            else if (bits[4])
                { playerTS.Transfer = TransfStatus.TransNotForSale; }

            // Bit 1 wins over bit 6; when neither is set, Loan becomes LoanNone.
            if (bits[1])
                { playerTS.Loan = TransfStatus.Loan; }
            else if (bits[6])
                { playerTS.Loan = TransfStatus.LoanNotFor; }
            else
                { playerTS.Loan = TransfStatus.LoanNone; }

            return playerTS;
        }

        public static byte setPlayerTransfStatus(TransferStatus trans)
        {
            // Encodes by adding the numeric values of both enum members and truncating the sum to
            // a byte, so each member's number is written as is rather than being mapped to a bit
            // here.
            int loan = (int)trans.Loan;
            int transf = (int)trans.Transfer;
            int sum = transf + loan;
            return (byte)sum;
        }
    }
}
