/*
 * Wraps a person record in game memory laid out by AgentOffsets, with each property reading or
 * writing process memory through ProcessManager at call time. It covers names, birth date, two
 * nation pointers, three signed-byte traits, a client list and a relation list. Clients and
 * relations sit behind pointers: the record holds the address of an array plus count bytes, and
 * the getters walk those arrays, turning each entry into a Player, PlayerStaff or Relation object.
 * AddNewRelation extends the relation array in place, drawing on Relations, RelationsTotal and
 * ObjectManager.Agents to pick its values.
 */
using System;
using System.Collections.Generic;
using NORVATEC_Core.Managers;
using ZalsaTia.DataManagment;

namespace ZalsaTia.GameObjects
{
    [Serializable]
    public class GamerTraining : BaseObject
    {

        public GamerTraining(int memoryAddress) : base(memoryAddress) { }

        public string AllNames
        {
            // Joins the parts with single spaces even when one is empty, so an empty nickname
            // leaves a trailing space, e.g. "Ann Lee ".
            get { return FirstName + " " + LastName + " " + Nickname; }
        }

        public virtual Int32 AddressUsedInGame
        {
            // An address computed from the base, not a value read from memory.
            get { return MemoryAddress + global::ZalsaTia.Offsets.AgentOffsets.AddressUsedInGame; }
        }

        #region Names
        /// <summary>
        /// Reads the 32-bit value at the same offset that FirstName reads as a string; the setter
        /// writes a raw 32-bit value there. LastNameAddress and NickNameAddress work the same way
        /// on their own offsets.
        /// </summary>
        public virtual Int32 FirstNameAddress
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + Offsets.AgentOffsets.FirstName);
            }

            set
            {
                ProcessManager.WriteInt32(value, MemoryAddress + Offsets.AgentOffsets.FirstName);
            }
        }
        public virtual Int32 LastNameAddress
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + Offsets.AgentOffsets.LastName);
            }

            set
            {
                ProcessManager.WriteInt32(value, MemoryAddress + Offsets.AgentOffsets.LastName);
            }
        }
        public virtual int NickNameAddress
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + Offsets.AgentOffsets.Nickname);
            }

            set
            {
                ProcessManager.WriteInt32(value, MemoryAddress + Offsets.AgentOffsets.Nickname);
            }
        }
        public virtual UInt32 ID
        {
            get
            {
                return ProcessManager.ReadUInt32(MemoryAddress + Offsets.AgentOffsets.Id);
            }
        }
        public Boolean IsRegen
        {
            get
            {
                // Tests bit 30 of ID alone: an ID of 0x40000005 gives true, 0x00000005 gives
                // false.
                UInt32 Check = 1 << 30;
                UInt32 result = (ID & Check);
                if (result == Check)
                {
                    return true;
                }
                return false;
            }
        }
        public string DisplayedName
        {
            get
            {
                // An empty nickname falls back to first and last name joined by a space; ToString
                // returns this value.
                if (Nickname == "") return FirstName + " " + LastName;
                else return Nickname;
            }
        }
        public String FirstName
        {
            get
            {
                return ProcessManager.ReadString(MemoryAddress + Offsets.AgentOffsets.FirstName, 32);
            }
            set
            {
                // Nothing is written when the stored name is empty. Otherwise a shorter value is
                // space-padded to the old length, e.g. "Al" over "Maria" is written as "Al   ",
                // and the old length is passed to WriteString as well; a null value throws on
                // PadRight.
                int prevLength = FirstName.Length;
                if (prevLength > 0)
                {
                    value = value.PadRight(FirstName.Length);
                    ProcessManager.WriteString(MemoryAddress + Offsets.AgentOffsets.FirstName, 32, value, prevLength);
                }
            }
        }
        public String LastName
        {
            get
            {
                return ProcessManager.ReadString(MemoryAddress + Offsets.AgentOffsets.LastName, 32);
            }
            set
            {
                // Same rule as FirstName: an empty stored last name is left alone, and a shorter
                // value is padded to the old length.
                int prevLength = LastName.Length;
                if (prevLength > 0)
                {
                    value = value.PadRight(LastName.Length);
                    ProcessManager.WriteString(MemoryAddress + Offsets.AgentOffsets.LastName, 32, value, prevLength);
                }
            }
        }
        public String Nickname
        {
            get
            {
                return ProcessManager.ReadString(MemoryAddress + Offsets.AgentOffsets.Nickname, 32);
            }
            set
            {
                // Same rule as FirstName, applied to the nickname field.
                int prevLength = Nickname.Length;
                if (prevLength > 0)
                {
                    value = value.PadRight(Nickname.Length);
                    ProcessManager.WriteString(MemoryAddress + Offsets.AgentOffsets.Nickname, 32, value, prevLength);
                }
            }
        }
        #endregion

        public DateTime Born
        {
            get
            {
                return ProcessManager.ReadDateTime(MemoryAddress + Offsets.AgentOffsets.Born);
            }
            set
            {
                ProcessManager.WriteDateTime(value, MemoryAddress + Offsets.AgentOffsets.Born);
            }
        }
        public int Age
        {
            get
            {
                // Whole days are divided by 365 with integer division, so 7304 days gives 20; leap
                // days are not counted separately, and the result needs Global.version to be set
                // for IngameDate.
                int Age = Convert.ToInt32((Global.IngameDate - Born).Days/365);
                return Age;
            }
        }
        #region Nation and Based
        private int NationalityAddress
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + Offsets.AgentOffsets.Nationality);
            }
            set
            {
                ProcessManager.WriteInt32(value, MemoryAddress + Offsets.AgentOffsets.Nationality, false);
            }
        }
        /// <summary>
        /// Each get wraps the pointer stored at the Nationality offset in a new Nation; setting
        /// stores the given Nation's own MemoryAddress there, so a null value throws
        /// NullReferenceException.
        /// </summary>
        public Nation Nation
        {
            get
            {
                return new Nation(NationalityAddress);
            }
            set
            {
                NationalityAddress = value.MemoryAddress;
            }
        }
        private int BasedAddress
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + Offsets.AgentOffsets.Based);
            }
            set
            {
                ProcessManager.WriteInt32(value, MemoryAddress + Offsets.AgentOffsets.Based, false);
            }
        }
        /// <summary>
        /// Works like Nation but through the Based offset.
        /// </summary>
        public Nation Based
        {
            get
            {
                return new Nation(BasedAddress);
            }
            set
            {
                BasedAddress = value.MemoryAddress;
            }
        }
        #endregion

        public override string ToString()
        {
            return DisplayedName;
        }

        #region Agent Specific
        public sbyte Patience
        {
            get { return ProcessManager.ReadSByte(MemoryAddress + Offsets.AgentOffsets.Patience); }
            set { ProcessManager.WriteSByte(value, MemoryAddress + Offsets.AgentOffsets.Patience); }
        }
        public sbyte AgentFeeDemands
        {
            get { return ProcessManager.ReadSByte(MemoryAddress + Offsets.AgentOffsets.AgentFeeDemands); }
            set { ProcessManager.WriteSByte(value, MemoryAddress + Offsets.AgentOffsets.AgentFeeDemands); }
        }
        public sbyte WillingnessToToutPlayers
        {
            get { return ProcessManager.ReadSByte(MemoryAddress + Offsets.AgentOffsets.WillingnessToToutPlayers); }
            set { ProcessManager.WriteSByte(value, MemoryAddress + Offsets.AgentOffsets.WillingnessToToutPlayers); }
        }
        #endregion
        #region Agents out List of People
        /// <summary>
        /// The count byte sits four bytes after the client array pointer; Clients reads the same
        /// byte.
        /// </summary>
        public byte NumberOfClients
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + Offsets.AgentOffsets.ClientList + 4);
            }
        }
        public List<Player> Clients
        {
            get
            {
                List<Player> myPlayers = new List<Player>();
                // The record holds a pointer to an array of 4-byte entries, each the address of a
                // person block inside a player record.
                int clientAddress = ProcessManager.ReadInt32(MemoryAddress + Offsets.AgentOffsets.ClientList);
                Byte numberOfPlayers = ProcessManager.ReadByte(MemoryAddress + Offsets.AgentOffsets.ClientList + 4);
                for (int i = 0; i < numberOfPlayers; i++)
                {
                    Int32 playerAddress = ProcessManager.ReadInt32(clientAddress + 4 * i);
                    Int32 playerFlag = ProcessManager.ReadInt32(playerAddress);
                    // The first 32 bits at each entry are compared with the version's type tags,
                    // and subtracting the matching PersonMemoryAddress offset moves from the
                    // person block back to the record start. PlayerStaff entries go into the same
                    // list; entries matching neither tag are skipped, so the list can be shorter
                    // than NumberOfClients.
                    if (playerFlag == Global.version.MemoryAddresses.PlayerValue)
                    {
                        Player newPlayer = new Player(playerAddress - global::ZalsaTia.Offsets.PlayerOffsets.PersonMemoryAddress);
                        if (newPlayer != null) myPlayers.Add(newPlayer);
                    }
                    else if (playerFlag == Global.version.MemoryAddresses.PlayerStaffValue)
                    {
                        PlayerStaff newPlayer = new PlayerStaff(playerAddress - global::ZalsaTia.Offsets.PlayerStaffOffsets.PersonMemoryAddress);
                        if (newPlayer != null) myPlayers.Add(newPlayer);
                    }
                }
                return myPlayers;
            }
        }
        #endregion
        #region Relations
        /// <summary>
        /// Two hops: the pointer at the Relations offset leads to a header whose first 32 bits are
        /// the address of the relation array. The header's byte at +4 is the count and the byte at
        /// +5 the capacity, read by the properties below.
        /// </summary>
        private Int32 RelationsAddress
        {
            get
            {
                Int32 addr = ProcessManager.ReadInt32(MemoryAddress + Offsets.AgentOffsets.Relations);
                return ProcessManager.ReadInt32(addr);
            }
        }
        public virtual Byte RelationsTotal
        {
            get { int addr; addr = ProcessManager.ReadInt32(MemoryAddress + Offsets.AgentOffsets.Relations); return ProcessManager.ReadByte(addr + 4); }
            // Writes only the count byte; the array itself is not touched, so raising the count
            // takes in whatever bytes already lie in the next slot.
            set { int addr; addr = ProcessManager.ReadInt32(MemoryAddress + Offsets.AgentOffsets.Relations); ProcessManager.WriteByte(value, addr + 4); }
        }
        public virtual Byte MaxRelations
        {
            get { int addr; addr = ProcessManager.ReadInt32(MemoryAddress + Offsets.AgentOffsets.Relations); return ProcessManager.ReadByte(addr + 5); }
        }
        /// <summary>
        /// Claims the next unused slot when the count is below capacity: with 3 of 10 used, the
        /// entry at array + 3 * RelationSize is filled and the count becomes 4. The new entry
        /// copies the Flag of this person's first relation or, if it has none, that of the first
        /// agent in ObjectManager.Agents that has relations. When no flag above zero is found, or
        /// the array is full, nothing is written and null is returned.
        /// </summary>
        public virtual Relation AddNewRelation()
        {
            int t = RelationsTotal;
            if (t < MaxRelations)
            {
                int addr = RelationsAddress;
                int newRelAdd = addr + Offsets.RelationOffsets.RelationSize * (int)t;
                int flagFront=0;
                Relation bRel = null;
                if (this.Relations.Count>0) {
                    if((bRel=(Relations[0]))!=null)
                    flagFront = bRel.Flag;
                } else {
                    var person = ObjectManager.Agents.Find(p=>p.Relations!=null && p.Relations.Count>0);
                    if (person != null) {
                        if ((bRel = person.Relations[0]) != null)
                            flagFront = bRel.Flag;
                    }
                }
                if (flagFront > 0) {
                    // The fields are written before the count is raised, so the slot is complete
                    // by the time it becomes part of the list.
                    Relation newRelation = new Relation(newRelAdd);
                    newRelation.Type = RelationType.LikesPerson;
                    newRelation.ObjectAddress = 0;
                    newRelation.Flag = flagFront;
                    RelationsTotal = (Byte)((int)RelationsTotal + 1);
                    return newRelation;
                }
            }
            return null; 
        }
        public virtual List<Relation> Relations
        {
            get
            {
                int n = RelationsTotal;
                // A count of 100 or more yields null instead of a list, so callers must check for
                // null; otherwise entries are read at 12-byte steps from the array address.
                if (n < 100) {
                    int addr = RelationsAddress;
                    List<Relation> relations = new List<Relation>();
                    for (int i = 0; i < n; i++)
                    {
                        relations.Add(new Relation(addr + 12 * i));
                    }
                    return relations;
                }
                return null;

            }
        }
        #endregion
    }
}
