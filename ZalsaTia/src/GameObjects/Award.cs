/*
 * Wraps an award definition in game memory. The names and ID are read-only, while the nation,
 * continent and competition links and four reputation bytes can be changed. Links are stored as
 * raw object addresses and wrapped fresh on each read, and setting a link writes the target
 * object's MemoryAddress. Awards print and sort by their live name.
 */
using System;
using System.Linq;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// Represents an Award in FM/FMRT.
    /// </summary>
    public class Award : BaseObject
    {
        public Award(int memoryAddress)
            : base(memoryAddress)
        {
        }

        /// <summary>
        /// Gets the name of the award.
        /// </summary>
        public string Name
        {
            get
            {
                // Uses the ReadString overload without a length argument, unlike the fixed
                // 40-character reads used for agent names.
                return ProcessManager.ReadString(MemoryAddress + AwardOffsets.Name);
            }
        }


        /// <summary>
        /// Gets the short name of the award.
        /// </summary>
        public string ShortName
        {
            get
            {
                return ProcessManager.ReadString(MemoryAddress + AwardOffsets.ShortName);
            }
        }

        /// <summary>
        /// Gets the ID for this award
        /// </summary>
        public int ID
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + AwardOffsets.ID);
            }
        }

        /// <summary>
        /// Gets the nation awarded with this award.
        /// </summary>
        public Nation Nation
        {
            get
            {
                // The address is wrapped without any check, so a Nation object is returned
                // whatever value the field holds.
                return new Nation(ProcessManager.ReadInt32(MemoryAddress + AwardOffsets.Country));
            }
            set
            {
                ProcessManager.WriteInt32(value.MemoryAddress, MemoryAddress + AwardOffsets.Country);
            }
        }

        /// <summary>
        /// Gets the continent awarded with this award.
        /// </summary>
        public Continent Continent
        {
            get
            {
                return new Continent(ProcessManager.ReadInt32(MemoryAddress + AwardOffsets.Continent));
            }
            set
            {
                ProcessManager.WriteInt32(value.MemoryAddress, MemoryAddress + AwardOffsets.Continent);
            }
        }


        /// <summary>
        /// Gets the competition awarded with this award.
        /// </summary>
        public League Competition
        {
            get
            {
                return new League(ProcessManager.ReadInt32(MemoryAddress + AwardOffsets.Competition));
            }
            set
            {
                ProcessManager.WriteInt32(value.MemoryAddress, MemoryAddress + AwardOffsets.Competition);
            }
        }

        /// <summary>
        /// Gets the reputation of the award.
        /// </summary>
        public byte Reputation
        {
            get
            {
                // Each reputation is a single byte from 0 to 255, written without a range check.
                return ProcessManager.ReadByte(MemoryAddress + AwardOffsets.Reputation);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + AwardOffsets.Reputation);
            }
        }

        /// <summary>
        /// Gets the reputation of this award for the national team.
        /// </summary>
        public byte NationalReputation
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + AwardOffsets.NationalReputation);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + AwardOffsets.NationalReputation);
            }
        }

        /// <summary>
        /// Gets the reputation of this award for a player from the same nation (when playing).
        /// </summary>
        public byte WinnerHomeReputation
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + AwardOffsets.WinnerHomeReputation);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + AwardOffsets.WinnerHomeReputation);
            }
        }

        /// <summary>
        /// Gets the reputation of this award for any player (usually when transfering).
        /// </summary>
        public byte WinnerWorldReputation
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + AwardOffsets.WinnerWorldReputation);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + AwardOffsets.WinnerWorldReputation);
            }
        }
        public override string ToString()
        {
            // Returns the live name, so the text follows any change in game memory.
            return Name;
        }

        public override int CompareTo(object obj)
        {
            // The cast throws InvalidCastException when obj is not an Award, and a null obj makes
            // a.Name throw NullReferenceException. The order comes from string.CompareTo on the
            // two names, which is culture-sensitive.
            Award a = (Award)obj;
            return this.Name.CompareTo(a.Name);
        }
    }
}
