/*
 * Exposes a person record in the running game's memory as editable properties, such as names,
 * appearance, birth date and age, nationality, international caps, languages and retirement. Every
 * property computes its address as PersonMemoryAddress plus a PersonOffsets value and reads or
 * writes through ProcessManager on each access, so values are always live. Derived values depend
 * on shared state elsewhere: Age uses Global.IngameDate, Nation looks up ObjectManager.Countries,
 * and RetireDate searches ObjectManager.RetireDates. Some offsets can be zero for a game version,
 * and the members that check for this fall back to neutral results.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;
using NORVATEC_Core.Helpers;

namespace ZalsaTia.GameObjects
{
    public class Person : BaseObject
    {
        /// <summary>
        /// Base address of the person block, which every offset in this class is added to;
        /// subclasses may set it apart from MemoryAddress.
        /// </summary>
        [NonSerialized] public int PersonMemoryAddress;

        public Person(int memoryAddress)
            : base(memoryAddress)
        {
            PersonMemoryAddress = memoryAddress;
        }

        public override int ID
        {
            get { return ProcessManager.ReadInt32(PersonMemoryAddress + PersonOffsets.ID); }
        }

        /// <summary>
        /// Prefers the nickname; otherwise joins first and last names, dropping whichever is empty,
        /// so "Ana" and "" give "Ana" and "Ana" and "Silva" give "Ana Silva".
        /// </summary>
        public string DisplayedName
        {
            get
            {
                string displayedName = Nickname;
                string lastName = LastName;
                string firstName = FirstName;
                if (displayedName == string.Empty)
                {
                    if (firstName == string.Empty)
                    {
                        return lastName;
                    }
                    else if (lastName == string.Empty)
                    {
                        return firstName;
                    }
                    else
                    {
                        return (firstName + " " + lastName);
                    }
                }
                else
                {
                    return displayedName;
                }
            }
        }

        [ReadOnly(true)]
        [ShowInGUI(false)]
        public int FirstNameAddress
        {
            get { return ProcessManager.ReadInt32(PersonMemoryAddress + PersonOffsets.FirstName); }
            set { ProcessManager.WriteInt32(value, PersonMemoryAddress + PersonOffsets.FirstName); }
        }

        [ShowInGUI(false)]
        [ReadOnly(true)]
        public int LastNameAddress
        {
            get { return ProcessManager.ReadInt32(PersonMemoryAddress + PersonOffsets.LastName); }
            set { ProcessManager.WriteInt32(value, PersonMemoryAddress + PersonOffsets.LastName); }
        }

        [ShowInGUI(false)]
        [ReadOnly(true)]
        public int NickNameAddress
        {
            get { return ProcessManager.ReadInt32(PersonMemoryAddress + PersonOffsets.NickName); }
            set { ProcessManager.WriteInt32(value, PersonMemoryAddress + PersonOffsets.NickName); }
        }

        [ShowInGUI(false)]
        [ReadOnly(true)]
        public int FullNameAddress
        {
            get { return ProcessManager.ReadInt32(PersonMemoryAddress + PersonOffsets.FullName); }
            set { ProcessManager.WriteInt32(value, PersonMemoryAddress + PersonOffsets.FullName); }
        }

        /// <summary>
        /// The setter reads the current text first and writes nothing if it is empty. A shorter
        /// value is space-padded to the old length, so "Al" replacing "Smith" becomes "Al   ". The
        /// old length is passed to WriteString with the value. LastName, Nickname and FullName
        /// follow the same pattern.
        /// </summary>
        public string FirstName
        {
            get { return ProcessManager.ReadString(PersonMemoryAddress + PersonOffsets.FirstName, 40); }
            set
            {
                int lenght = FirstName.Length;

                if (lenght > 0)
                {
                    value = value.PadRight(FirstName.Length);
                    ProcessManager.WriteString(PersonMemoryAddress + PersonOffsets.FirstName, 40, value, lenght);
                }
            }
        }

        public string LastName
        {
            get { return ProcessManager.ReadString(PersonMemoryAddress + PersonOffsets.LastName, 40); }

            set
            {
                int lenght = LastName.Length;

                if (lenght > 0)
                {
                    value = value.PadRight(LastName.Length);
                    ProcessManager.WriteString(PersonMemoryAddress + PersonOffsets.LastName, 40, value, lenght);
                }
            }
        }

        public string Nickname
        {
            get { return ProcessManager.ReadString(PersonMemoryAddress + PersonOffsets.NickName, 40); }
            set
            {
                int lenght = Nickname.Length;

                if (lenght > 0)
                {
                    value = value.PadRight(Nickname.Length);
                    ProcessManager.WriteString(PersonMemoryAddress + PersonOffsets.NickName, 40, value, lenght);
                }
            }
        }

        public string FullName
        {
            get { return ProcessManager.ReadString(PersonMemoryAddress + PersonOffsets.FullName, 40); }
            set
            {
                int lenght = FullName.Length;

                if (lenght > 0)
                {
                    value = value.PadRight(FullName.Length);
                    ProcessManager.WriteString(PersonMemoryAddress + PersonOffsets.FullName, 40, value, lenght);
                }
            }
        }

        /// <summary>
        /// Held only in this object and never read from or written to the game's memory.
        /// </summary>
        public PersonSex Sex { get; set; }

        public Ethnicity Ethnicity
        {
            get { return (Ethnicity) ProcessManager.ReadByte(PersonMemoryAddress + PersonOffsets.Ethnicity); }
            set { ProcessManager.WriteByte((byte) value, PersonMemoryAddress + PersonOffsets.Ethnicity); }
        }

        public byte SkinColour
        {
            get { return ProcessManager.ReadByte(PersonMemoryAddress + PersonOffsets.SkinColour); }
            set { ProcessManager.WriteByte(value, PersonMemoryAddress + PersonOffsets.SkinColour); }
        }

        public HairColour HairColour
        {
            get { return (HairColour) ProcessManager.ReadByte(PersonMemoryAddress + PersonOffsets.HairColour); }
            set { ProcessManager.WriteByte((byte) value, PersonMemoryAddress + PersonOffsets.HairColour); }
        }

        public DateTime Born
        {
            get { return ProcessManager.ReadDateTime(PersonMemoryAddress + PersonOffsets.DateOfBirth); }

            set { ProcessManager.WriteDateTime(value, PersonMemoryAddress + PersonOffsets.DateOfBirth); }
        }

        /// <summary>
        /// The getter subtracts the birth ticks from the in-game date and turns the difference into
        /// a date counted from year 1, so one less than its year gives whole years. For example,
        /// born 10 Mar 1990 with an in-game date of 1 May 2010, the difference is about 20 years
        /// and 52 days, which lands in year 21 and gives an age of 20. A birth date on or after the
        /// in-game date gives 0.
        /// </summary>
        public int Age
        {
            get
            {
                if (Born.Ticks >= DateTime.MinValue.Ticks && Born.Ticks <= DateTime.MaxValue.Ticks)
                {
                    long numYears = Global.IngameDate.Ticks - Born.Ticks;
                    if (numYears > 0)
                    {
                        return new DateTime(numYears).Year - 1;
                    }
                    else
                    {
                        return 0;
                    }
                }

                else
                {
                    return 0;
                }
            }
            // Moves the birth year to the in-game year minus the new age and keeps the month and
            // day. The day is clamped to the target month, so 29 Feb moved to 1987 becomes 28 Feb.
            set
            {
                DateTime born = ProcessManager.ReadDateTime(PersonMemoryAddress + PersonOffsets.DateOfBirth);
                int year = Global.IngameDate.Year - value;
                born = new DateTime(year, born.Month, Math.Min(born.Day, DateTime.DaysInMonth(year, born.Month)));
                ProcessManager.WriteDateTime(born, PersonMemoryAddress + PersonOffsets.DateOfBirth);
            }
        }

        /// <summary>
        /// A stored pointer of zero or below is treated as no city and returns null. The setter
        /// writes the city's address as the new pointer.
        /// </summary>
        public City CityOfBirth
        {
            get
            {
                int address = (int) ProcessManager.ReadInt32(PersonMemoryAddress + PersonOffsets.CityOfBirth);
                if (address > 0)
                {
                    return new City(address);
                }
                else
                {
                    return null;
                }
            }
            set { ProcessManager.WriteInt32(value == null ? 0 : value.MemoryAddress, PersonMemoryAddress + PersonOffsets.CityOfBirth); }
        }

        [ReadOnly(true)]
        [ShowInGUI(false)]
        protected int NationAddress
        {
            get { return ProcessManager.ReadInt32(PersonMemoryAddress + PersonOffsets.Nationality); }
            set { ProcessManager.WriteInt32(value, PersonMemoryAddress + PersonOffsets.Nationality); }
        }

        /// <summary>
        /// The setter does not store the passed object's address. It finds the nation with the same
        /// ID in ObjectManager.Countries and writes that entry's address. If the value is null, the
        /// list is null or no ID matches, memory is left unchanged.
        /// </summary>
        public Nation Nation
        {
            get
            {
                if (NationAddress == 0)
                {
                    return null;
                }
                else
                {
                    return new Nation(NationAddress);
                }
            }

            set
            {
                Nation nation = null;
                if (value != null && ObjectManager.Countries != null)
                {
                    nation = ObjectManager.Countries.Find(c => c.ID == value.ID);
                }
                if (nation != null)
                {
                    NationAddress = nation.MemoryAddress;
                }
            }
        }

        /// <summary>
        /// True when the 0x40000000 bit of the ID is set, whatever the other bits hold.
        /// </summary>
        public bool IsRegen
        {
            get
            {
                uint generatedPlayerFlag = 0x40000000;
                uint IDWithoutFlag = (uint) ID & generatedPlayerFlag;

                if (IDWithoutFlag == generatedPlayerFlag)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public byte IntCaps
        {
            get { return ProcessManager.ReadByte(PersonMemoryAddress + PersonOffsets.InternationalCaps); }
            set { ProcessManager.WriteByte(value, PersonMemoryAddress + PersonOffsets.InternationalCaps); }
        }

        public byte IntGoals
        {
            get { return ProcessManager.ReadByte(PersonMemoryAddress + PersonOffsets.InternationalGoals); }
            set { ProcessManager.WriteByte(value, PersonMemoryAddress + PersonOffsets.InternationalGoals); }
        }

        public byte U21Caps
        {
            get { return ProcessManager.ReadByte(PersonMemoryAddress + PersonOffsets.U21InternationalCaps); }
            set { ProcessManager.WriteByte(value, PersonMemoryAddress + PersonOffsets.U21InternationalCaps); }
        }

        public byte U21Goals
        {
            get { return ProcessManager.ReadByte(PersonMemoryAddress + PersonOffsets.U21InternationalGoals); }
            set { ProcessManager.WriteByte(value, PersonMemoryAddress + PersonOffsets.U21InternationalGoals); }
        }

        /// <summary>
        /// A zero offset means this game version has no language list, so the count is 0. Otherwise
        /// ProcessManager counts the 4-byte entries at that location.
        /// </summary>
        [ShowInGUI(false)]
        public int NumberOfLanguagesSpoken
        {
            get
            {
                if (PersonOffsets.LanguagesSpoken != 0)
                {
                    return ProcessManager.GetNumberOfObjects(PersonMemoryAddress + PersonOffsets.LanguagesSpoken, 4);
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Reads the pointer to the list, then takes one 4-byte address per entry and wraps it. A
        /// count of 100 or more is treated as implausible and gives an empty list.
        /// </summary>
        public List<LanguageSpoken> Languages
        {
            get
            {
                List<LanguageSpoken> tempList = new List<LanguageSpoken>();
                int count = NumberOfLanguagesSpoken;
                if (count < 100)
                {
                    int addressOfBaseIDList = ProcessManager.ReadInt32(PersonMemoryAddress + PersonOffsets.LanguagesSpoken);
                    for (int i = 0; i < count; i++)
                    {
                        tempList.Add(new LanguageSpoken(ProcessManager.ReadInt32(addressOfBaseIDList + (i*4))));
                    }
                }
                return tempList;
            }
        }

        /// <summary>
        /// A zero offset means the flag is absent for this version, so the getter returns false and
        /// the setter does nothing. Only a stored 1 reads as true.
        /// </summary>
        public bool IsRetiring
        {
            get
            {
                if (PersonOffsets.IsRetirng == 0)
                {
                    return false;
                }

                byte isRetiring = ProcessManager.ReadByte(PersonMemoryAddress + PersonOffsets.IsRetirng);
                if (isRetiring == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (PersonOffsets.IsRetirng == 0)
                {
                    return;
                }

                byte flag = 0;
                if (value)
                {
                    flag = 1;
                }

                ProcessManager.WriteByte(flag, PersonMemoryAddress + PersonOffsets.IsRetirng);
            }
        }

        /// <summary>
        /// Read from the 4 bytes that follow the ID, and used as the key for matching retirement
        /// records.
        /// </summary>
        public int ItemRowNumber
        {
            get { return ProcessManager.ReadInt32(PersonMemoryAddress + PersonOffsets.ID + 4); }
        }

        /// <summary>
        /// Returns the first record whose PlayerSID equals ItemRowNumber, or null if none matches.
        /// </summary>
        [ShowInGUI(false)]
        public Retire RetireDate
        {
            get { return ObjectManager.RetireDates.Find(p => p.PlayerSID == ItemRowNumber); }
        }

        public override string ToString()
        {
            return DisplayedName;
        }
    }
}
