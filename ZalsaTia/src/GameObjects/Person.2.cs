/*
 * Presents a person record held in another process's memory as properties that read or write that
 * memory on every access. Each property adds a field offset from PersonOffsets to the base address
 * stored at construction and calls a ProcessManager helper, so nothing is cached and every write
 * lands in the target at once. Name fields are read as strings of up to 32 and written back at
 * their current length. Pointer fields are wrapped in City or Nation objects. DisplayedName, Age
 * and IsRegen are derived from these raw reads, and Age also uses Global.IngameDate.
 */
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;
using System;

namespace ZalsaTia.GameObjects
{
    public class Person : BaseObject
    {
        /// <summary>
        /// Base address of the record that every offset below is added to. It is also passed to the
        /// base constructor. NonSerialized keeps binary serialization from writing it out.
        /// </summary>
        [NonSerialized] public int PersonMemoryAddress;

        #region Constructor
        public Person(int memoryAddress) : base(memoryAddress)
        {
            PersonMemoryAddress = memoryAddress;
        }
        #endregion

        #region Properties

        public int ID
        {
            get { return ProcessManager.ReadInt32(PersonMemoryAddress + PersonOffsets.ID); }
        }

        /// <summary>
        /// Reads all three name fields from memory on each call.
        /// </summary>
        public string DisplayedName
        {
            get
            {
                string nickname = this.Nickname;
                string last = this.LastName;
                string first = this.FirstName;

                // A non-empty nickname wins. With no first name, the last name is shown alone, and
                // the reverse. Otherwise the result is "first last". For example, first "Ana" with
                // last "" gives "Ana". If all three are empty, the result is the empty last name.
                if (nickname != string.Empty)
                {
                    return nickname;
                }
                else if (first == string.Empty)
                {
                    return last;
                }
                else if (last == string.Empty)
                {
                    return first;
                }
                else
                {
                    return first + " " + last;
                }
            }
        }

        /// <summary>
        /// ReadOnly(true) only tells designers such as PropertyGrid not to edit it; the setter
        /// still writes. This Int32 is read at the same offset as the FirstName string, so both
        /// views share one slot, and writing one changes what the other reads.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        public int FirstNameAddress
        {
            get { return ProcessManager.ReadInt32(PersonMemoryAddress + PersonOffsets.FirstName); }
            set
            {
                ProcessManager.WriteInt32(value, PersonMemoryAddress + PersonOffsets.FirstName);
            }
        }

        [System.ComponentModel.ReadOnly(true)]
        public int LastNameAddress
        {
            get { return ProcessManager.ReadInt32(PersonMemoryAddress + PersonOffsets.LastName); }
            set
            {
                ProcessManager.WriteInt32(value, PersonMemoryAddress + PersonOffsets.LastName);
            }
        }
        [System.ComponentModel.ReadOnly(true)]
        public int NickNameAddress
        {
            get { return ProcessManager.ReadInt32(PersonMemoryAddress + PersonOffsets.NickName); }
            set
            {
                ProcessManager.WriteInt32(value, PersonMemoryAddress + PersonOffsets.NickName);
            }
        }
        [System.ComponentModel.ReadOnly(true)]
        public int FullNameAddress
        {
            get { return ProcessManager.ReadInt32(PersonMemoryAddress + PersonOffsets.FullName); }
            set
            {
                ProcessManager.WriteInt32(value, PersonMemoryAddress + PersonOffsets.FullName);
            }
        }

        public string FirstName
        {
            get { return ProcessManager.ReadString(PersonMemoryAddress + PersonOffsets.FirstName, 32); }
            // Reads the current name to get its length. A name that is currently empty is never
            // written, so it cannot be set through this setter. A shorter value is space-padded to
            // that length. For example, with current "Jo" and new "A", the code writes "A " with
            // length 2. A longer value is passed on unpadded with the old length.
            set
            {
                int length = FirstName.Length;

                if (length > 0)
                {
                    value = value.PadRight(FirstName.Length);
                    ProcessManager.WriteString(PersonMemoryAddress + PersonOffsets.FirstName, 32, value, length);
                }
            }
        }
        /// <summary>
        /// Same length-preserving write as FirstName, at the LastName offset.
        /// </summary>
        public string LastName
        {
            get { return ProcessManager.ReadString(PersonMemoryAddress + PersonOffsets.LastName, 32); }
            set
            {
                int length = LastName.Length;

                if (length > 0)
                {
                    value = value.PadRight(LastName.Length);

                    ProcessManager.WriteString(PersonMemoryAddress + PersonOffsets.LastName, 32, value, length);
                }
            }
        }
        /// <summary>
        /// Same length-preserving write, at the NickName offset. An empty nickname stays empty, so
        /// DisplayedName falls back to the other names.
        /// </summary>
        public string Nickname
        {
            get { return ProcessManager.ReadString(PersonMemoryAddress + PersonOffsets.NickName, 32); }
            set
            {
                int length = Nickname.Length;

                if (length > 0)
                {
                    value = value.PadRight(Nickname.Length);

                    ProcessManager.WriteString(PersonMemoryAddress + PersonOffsets.NickName, 32, value, length);
                }
            }
        }

        /// <summary>
        /// Same length-preserving write, at the FullName offset.
        /// </summary>
        public string FullName
        {
            get { return ProcessManager.ReadString(PersonMemoryAddress + PersonOffsets.FullName, 32); }
            set
            {
                int length = FullName.Length;

                if (length > 0)
                {
                    value = value.PadRight(FullName.Length);

                    ProcessManager.WriteString(PersonMemoryAddress + PersonOffsets.FullName, 32, value, length);
                }
            }
        }

        /// <summary>
        /// Held only in this object; it is never read from or written to process memory.
        /// </summary>
        public PersonSex Sex { get; set; }

        /// <summary>
        /// Stored as one byte in memory and cast to and from the enum.
        /// </summary>
        public Ethnicity Ethnicity
        {
            get { return (Ethnicity)ProcessManager.ReadByte(PersonMemoryAddress + PersonOffsets.Ethnicity); }
            set
            {
                ProcessManager.WriteByte((byte)value, PersonMemoryAddress + PersonOffsets.Ethnicity);
            }
        }

        public byte SkinColour
        {
            get { return ProcessManager.ReadByte(PersonMemoryAddress + PersonOffsets.SkinColour); }
            set
            {
                ProcessManager.WriteByte(value, PersonMemoryAddress + PersonOffsets.SkinColour);
            }
        }
        public HairColour HairColour
        {
            get { return (HairColour)ProcessManager.ReadByte(PersonMemoryAddress + PersonOffsets.HairColour); }
            set
            {
                ProcessManager.WriteByte((byte)value, PersonMemoryAddress + PersonOffsets.HairColour);
            }
        }
        /// <summary>
        /// Setting this writes the whole date of birth; Age below derives from it.
        /// </summary>
        public DateTime Born
        {
            get { return ProcessManager.ReadDateTime(PersonMemoryAddress + PersonOffsets.DateOfBirth); }
            set
            {
                ProcessManager.WriteDateTime(value, PersonMemoryAddress + PersonOffsets.DateOfBirth);
            }
        }
        public int Age
        {
            get
            {
                // The tick difference to the in-game date is turned into a DateTime counted from
                // year 1, so Year - 1 gives whole years elapsed. For example, born 1995-06-10 with
                // in-game date 2020-03-01 gives about 24.7 years, which is year 25, so the age is
                // 24. A birth date on or after the in-game date gives 0.
                if ((Born.Ticks >= DateTime.MinValue.Ticks) && (Born.Ticks <= DateTime.MaxValue.Ticks))
                {
                    long age = Global.IngameDate.Ticks - Born.Ticks;
                    if (age > 0)
                    {
                        return new System.DateTime(age).Year - 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
                return 0;
            }
            set
            {
                // Keeps the stored month and day and sets the year to the in-game year minus the
                // value. The day is clamped to the month's length, so 29 February becomes 28
                // February in a non-leap year. Because the getter counts whole years, a birthday
                // still ahead in the in-game year reads back as one less than the value set.
                DateTime current = ProcessManager.ReadDateTime(PersonMemoryAddress + PersonOffsets.DateOfBirth);

                int year = Global.IngameDate.Year - value;

                current = new DateTime(year, current.Month, Math.Min(current.Day, DateTime.DaysInMonth(year, current.Month)));

                ProcessManager.WriteDateTime(current, PersonMemoryAddress + PersonOffsets.DateOfBirth);
            }
        }
        public City CityOfBirth
        {
            get
            {
                int address = ProcessManager.ReadInt32(PersonMemoryAddress + PersonOffsets.CityOfBirth);
                // Only a positive pointer is treated as a city; zero or a negative Int32 yields
                // null.
                if (address > 0)
                {
                    return new City(address);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // Writes the given City's address directly, without checking it against any list.
                ProcessManager.WriteInt32(value.MemoryAddress, PersonMemoryAddress + PersonOffsets.CityOfBirth);
            }
        }

        /// <summary>
        /// Raw pointer to the nation record, used only by Nation below.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        protected int NationAddress
        {
            get { return ProcessManager.ReadInt32(PersonMemoryAddress + PersonOffsets.Nationality); }
            set
            {
                ProcessManager.WriteInt32(value, PersonMemoryAddress + PersonOffsets.Nationality);
            }
        }

        public Nation Nation
        {
            get
            {

                // The getter reads NationAddress twice, once to test it and once to build the
                // Nation.
                if (NationAddress != 0)
                {
                    return new Nation(NationAddress);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // The address written comes from the matching entry in ObjectManager.Countries,
                // matched by ID, not from the passed object. A null value, an unloaded list, or an
                // ID with no match leaves the stored nation unchanged without any error.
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

        public bool IsRegen
        {
            get
            {
                // Tests bit 30 of ID (mask 0x40000000). For example, ID 0x40000005 gives true and
                // 5 gives false. The cast to uint keeps the bit pattern of a negative ID.
                uint regen = 1 << 30;

                uint value = (uint)ID & regen;

                if (value == regen)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        #endregion

        #region International Stuff
        /// <summary>
        /// Caps and goals in this region are single bytes, so they range from 0 to 255.
        /// </summary>
        public byte IntCaps
        {
            get
            {
                return ProcessManager.ReadByte(PersonMemoryAddress + PersonOffsets.InternationalCaps);
            }
            set
            {
                ProcessManager.WriteByte(value, PersonMemoryAddress + PersonOffsets.InternationalCaps);
            }
        }

        public byte IntGoals
        {
            get
            {
                return ProcessManager.ReadByte(PersonMemoryAddress + PersonOffsets.InternationalGoals);
            }
            set
            {
                ProcessManager.WriteByte(value, PersonMemoryAddress + PersonOffsets.InternationalGoals);
            }
        }

        public byte U21Caps
        {
            get
            {
                return ProcessManager.ReadByte(PersonMemoryAddress + PersonOffsets.U21InternationalCaps);
            }
            set
            {
                ProcessManager.WriteByte(value, PersonMemoryAddress + PersonOffsets.U21InternationalCaps);
            }
        }

        public byte U21Goals
        {
            get
            {
                return ProcessManager.ReadByte(PersonMemoryAddress + PersonOffsets.U21InternationalGoals);
            }
            set
            {
                ProcessManager.WriteByte(value, PersonMemoryAddress + PersonOffsets.U21InternationalGoals);
            }
        }
        #endregion
    }
}
