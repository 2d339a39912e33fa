/*
 * Wraps an official's record in another process's memory, reading and writing each attribute at
 * the base address plus an Offsets.OfficialOffsets offset through ProcessManager. Names, birth
 * data, nationality and ability values follow a person-style layout. Several address and ability
 * properties are virtual so derived types can override them. Nation and city links are stored as
 * raw pointers, and the setters overwrite these with another object's MemoryAddress. Competitions
 * resolves a stored list of IDs against ObjectManager.Competitions, so it can only return leagues
 * already held in that list.
 */
using ZalsaTia.DataManagment;
using System;
using System.Collections.Generic;

namespace ZalsaTia.GameObjects
{
    [Serializable]
    public class Official : BaseObject
    {
        #region Constructor

        public Official(Int32 memoryAddress)
            : base(memoryAddress)
        {

        }

        #endregion

        #region Base

        /// <summary>
        /// Joins the parts with single spaces even when some are empty, so an official without a
        /// nickname gets a trailing space.
        /// </summary>
        public String AllNames
        {
            get { return FirstName + " " + LastName + " " + Nickname; }
        }
        /// <summary>
        /// Only computes an address; nothing is read from memory here.
        /// </summary>
        public virtual int AddressUsedInGame
        {
            get { return this.MemoryAddress + Offsets.OfficialOffsets.AddressUsedInGame; }
        }
        /// <summary>
        /// Returns the base address itself; because it is virtual, a subclass can point it
        /// elsewhere.
        /// </summary>
        public virtual int ManagerAddress
        {
            get { return this.MemoryAddress; }
        }

        /// <summary>
        /// Reads the raw 32-bit value at the same offset that FirstName reads as text; the setter
        /// replaces those 4 bytes.
        /// </summary>
        public virtual int FirstNameAddress
        {
            get { return DataManagment.ProcessManager.ReadInt32(this.MemoryAddress + Offsets.OfficialOffsets.FirstName); }
            set { DataManagment.ProcessManager.WriteInt32(value, this.MemoryAddress + Offsets.OfficialOffsets.FirstName); }
        }
        public virtual int LastNameAddress
        {
            get { return DataManagment.ProcessManager.ReadInt32(this.MemoryAddress + Offsets.OfficialOffsets.LastName); }
            set { DataManagment.ProcessManager.WriteInt32(value, this.MemoryAddress + Offsets.OfficialOffsets.LastName); }
        }
        public virtual int NickNameAddress
        {
            get { return DataManagment.ProcessManager.ReadInt32(this.MemoryAddress + Offsets.OfficialOffsets.Nickname); }
            set { DataManagment.ProcessManager.WriteInt32(value, this.MemoryAddress + Offsets.OfficialOffsets.Nickname); }
        }

        public virtual UInt32 ID
        {
            get { return DataManagment.ProcessManager.ReadUInt32(this.MemoryAddress + Offsets.OfficialOffsets.Id); }
        }
        /// <summary>
        /// A regen is flagged by bit 30 of the unsigned ID. ID 0x40000005 masks to 0x40000000 and
        /// gives true, while 0x00000005 masks to 0 and gives false.
        /// </summary>
        public Boolean IsRegen
        {
            get
            {
                const UInt32 regenId = (UInt32)1 << 30;
                var compare = this.ID & regenId;
                if (compare == regenId) return true;
                return false;
            }
        }

        /// <summary>
        /// The nickname is used when present; otherwise the result is "First Last".
        /// </summary>
        public String DisplayedName
        {
            get
            {
                if (this.Nickname == "")
                    return this.FirstName + " " + this.LastName;
                else
                    return this.Nickname;
            }
        }
        /// <summary>
        /// Reads at most 32 characters. The setter writes only when the current name is non-empty,
        /// and pads the new value with spaces to the current length, so replacing "abcd" with "xy"
        /// writes "xy  ". An empty current name leaves memory unchanged.
        /// </summary>
        public String FirstName
        {
            get { return DataManagment.ProcessManager.ReadString(this.MemoryAddress + Offsets.OfficialOffsets.FirstName, 32); }
            set
            {
                int lenght = this.FirstName.Length;
                if (lenght > 0)
                {
                    value = value.PadRight(this.FirstName.Length);
                    DataManagment.ProcessManager.WriteString(this.MemoryAddress + Offsets.OfficialOffsets.FirstName, 32, value, lenght);
                }
            }
        }
        /// <summary>
        /// Follows the same read limit and padding rules as FirstName, keyed on the current last
        /// name's length.
        /// </summary>
        public String LastName
        {
            get { return DataManagment.ProcessManager.ReadString(this.MemoryAddress + Offsets.OfficialOffsets.LastName, 32); }
            set
            {
                int lenght = this.LastName.Length;
                if (lenght > 0)
                {
                    value = value.PadRight(this.LastName.Length);
                    DataManagment.ProcessManager.WriteString(this.MemoryAddress + Offsets.OfficialOffsets.LastName, 32, value, lenght);
                }
            }
        }
        /// <summary>
        /// Follows the same rules again; an official with no nickname stored cannot be given one
        /// through this setter.
        /// </summary>
        public String Nickname
        {
            get { return DataManagment.ProcessManager.ReadString(this.MemoryAddress + Offsets.OfficialOffsets.Nickname, 32); }
            set
            {
                int lenght = this.Nickname.Length;
                if (lenght > 0)
                {
                    value = value.PadRight(this.Nickname.Length);
                    DataManagment.ProcessManager.WriteString(MemoryAddress + Offsets.OfficialOffsets.Nickname, 32, value, lenght);
                }
            }
        }
        /// <summary>
        /// ProcessManager handles the conversion between the stored date and DateTime in both
        /// directions.
        /// </summary>
        public DateTime Born
        {
            get { return DataManagment.ProcessManager.ReadDateTime(this.MemoryAddress + Offsets.OfficialOffsets.DateOfBirth); }
            set { DataManagment.ProcessManager.WriteDateTime(value, this.MemoryAddress + Offsets.OfficialOffsets.DateOfBirth); }
        }

        private Int32 NationalityAddress
        {
            get
            {
                return DataManagment.ProcessManager.ReadInt32(this.MemoryAddress + Offsets.OfficialOffsets.Nationality);
            }
            set
            {
                DataManagment.ProcessManager.WriteInt32(value, this.MemoryAddress + Offsets.OfficialOffsets.Nationality, false);
            }
        }
        /// <summary>
        /// The getter builds a Nation without checking for a zero pointer; such a Nation has the
        /// Name "". The setter copies the given nation's MemoryAddress into the pointer, and
        /// passing null throws NullReferenceException.
        /// </summary>
        public Nation Nation
        {
            get { return new Nation(NationalityAddress); }
            set
            {
                NationalityAddress = value.MemoryAddress;
            }
        }
        public override string ToString()
        {
            return DisplayedName;
        }

        /// <summary>
        /// CA and PA are stored as 16 bits and widened to Int32 on read.
        /// </summary>
        public virtual Int32 CA
        {
            get { return DataManagment.ProcessManager.ReadInt16(this.MemoryAddress + Offsets.OfficialOffsets.CurrentAbility); }
            set { DataManagment.ProcessManager.WriteInt16(value, MemoryAddress + Offsets.OfficialOffsets.CurrentAbility); }
        }
        public virtual Int32 PA
        {
            get { return DataManagment.ProcessManager.ReadInt16(MemoryAddress + Offsets.OfficialOffsets.PotentialAbility); }
            set { DataManagment.ProcessManager.WriteInt16(value, MemoryAddress + Offsets.OfficialOffsets.PotentialAbility); }
        }
        public virtual Int16 Reputation
        {
            get { return DataManagment.ProcessManager.ReadInt16(this.MemoryAddress + Offsets.OfficialOffsets.Reputation); }
            set { DataManagment.ProcessManager.WriteInt16(value, this.MemoryAddress + Offsets.OfficialOffsets.Reputation); }
        }

        private Int32 CityOfBirthAddress
        {
            get
            {
                return DataManagment.ProcessManager.ReadInt32(this.MemoryAddress + Offsets.OfficialOffsets.CityOfBirth);
            }
            set
            {
                DataManagment.ProcessManager.WriteInt32(value, this.MemoryAddress + Offsets.OfficialOffsets.CityOfBirth, false);
            }
        }
        /// <summary>
        /// As with Nation, there is no zero check: a City is built from whatever pointer is stored,
        /// and a null value in the setter throws.
        /// </summary>
        public City CityOfBirth
        {
            get { return new City(CityOfBirthAddress); }
            set
            {
                CityOfBirthAddress = value.MemoryAddress;
            }
        }

        #endregion
        /// <summary>
        /// These attributes are signed bytes, read and written directly with no range check.
        /// </summary>
        public SByte AllowingFlow
        {
            get { return DataManagment.ProcessManager.ReadSByte(this.MemoryAddress + Offsets.OfficialOffsets.AllowingFlow); }
            set { DataManagment.ProcessManager.WriteSByte(value, this.MemoryAddress + Offsets.OfficialOffsets.AllowingFlow); }
        }
        public SByte Discipline
        {
            get { return DataManagment.ProcessManager.ReadSByte(this.MemoryAddress + Offsets.OfficialOffsets.Discipline); }
            set { DataManagment.ProcessManager.WriteSByte(value, this.MemoryAddress + Offsets.OfficialOffsets.Discipline); }
        }
        public SByte ImportantMatches
        {
            get { return DataManagment.ProcessManager.ReadSByte(this.MemoryAddress + Offsets.OfficialOffsets.ImportantMatches); }
            set { DataManagment.ProcessManager.WriteSByte(value, this.MemoryAddress + Offsets.OfficialOffsets.ImportantMatches); }
        }
        public SByte Pressure
        {
            get { return DataManagment.ProcessManager.ReadSByte(this.MemoryAddress + Offsets.OfficialOffsets.Pressure); }
            set { DataManagment.ProcessManager.WriteSByte(value, this.MemoryAddress + Offsets.OfficialOffsets.Pressure); }
        }
        public SByte Refereeing
        {
            get { return DataManagment.ProcessManager.ReadSByte(this.MemoryAddress + Offsets.OfficialOffsets.Refereeing); }
            set { DataManagment.ProcessManager.WriteSByte(value, this.MemoryAddress + Offsets.OfficialOffsets.Refereeing); }
        }
        public SByte RunningLine
        {
            get { return DataManagment.ProcessManager.ReadSByte(this.MemoryAddress + Offsets.OfficialOffsets.RunningLine); }
            set { DataManagment.ProcessManager.WriteSByte(value, this.MemoryAddress + Offsets.OfficialOffsets.RunningLine); }
        }
        public SByte TimeKeeping
        {
            get { return DataManagment.ProcessManager.ReadSByte(this.MemoryAddress + Offsets.OfficialOffsets.TimeKeeping); }
            set { DataManagment.ProcessManager.WriteSByte(value, this.MemoryAddress + Offsets.OfficialOffsets.TimeKeeping); }
        }

        /// <summary>
        /// The competition count is the byte 4 bytes after the competitions pointer.
        /// </summary>
        public Byte NumberOfCompetitions
        {
            get
            {
                ProcessManager.ReadInt32(MemoryAddress + Offsets.OfficialOffsets.Competitions);
                return ProcessManager.ReadByte(MemoryAddress + Offsets.OfficialOffsets.Competitions + 0x04);
            }
        }
        /// <summary>
        /// Each 4-byte entry is a competition ID, not a pointer, and it is looked up in
        /// ObjectManager.Competitions. IDs with no match are skipped, so the result can be shorter
        /// than NumberOfCompetitions, and a zero count gives an empty list.
        /// </summary>
        public List<League> Competitions
        {
            get
            {
                List<League> competitions = new List<League>();
                Int32 compsAddress = ProcessManager.ReadInt32(MemoryAddress + Offsets.OfficialOffsets.Competitions);
                byte numOfComps = ProcessManager.ReadByte(MemoryAddress + Offsets.OfficialOffsets.Competitions + 0x04);
                for (int i = 0; i < numOfComps; i++)
                {
                    int ComptID = ProcessManager.ReadInt32(compsAddress + 0x04 * i);
                    var curComp = ObjectManager.Competitions.Find(p => p.ID == ComptID);
                    if (curComp != null)
                        competitions.Add(curComp);
                }
                return competitions;
            }
        }
    }
}
