/*
 * Wraps one injury type record in the game's memory and exposes its fields as properties that read
 * from and write to the record's address plus an InjuryOffsets offset. Enum fields are stored as
 * single bytes. Category, Cause and Seriousness also have text forms, looked up through
 * LanguageManager under a key built from the enum's name. The four treatment flags share the one
 * Treatment byte: each flag property reads that byte, changes one bit and writes the whole byte
 * back.
 */
using System;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
    public class Injury : BaseObject
    {
        public Injury(int memoryAddress)
            : base(memoryAddress)
        { }

        public int ID { get { return ProcessManager.ReadInt32(this.MemoryAddress + InjuryOffsets.ID); } }

        public string Name
        {
            get
            {
                string res = ProcessManager.ReadString(this.MemoryAddress + InjuryOffsets.Name, null);
                // Recases the name to a capital first letter and a lower-case rest, e.g. "BROKEN
                // Leg" becomes "Broken leg"; an empty string is returned unchanged.
                if (res.Length > 0)
                    res = Char.ToUpper(res[0]) + res.Substring(1, res.Length - 1).ToLower();
                return res;
            }
        }

        public override string ToString()
        {
            return this.Name;
        }

        public string CategoryToString
        {
            get
            {
                // The key embeds the enum's member name, so renaming a Category member changes
                // which language entry is looked up; a byte with no member puts its number in the
                // key instead.
                return NORVATEC_Core.Managers.LanguageManager.getString("/MainWindow/Attributes/Injury/Category/" + this.Category + "/@Name");
            }
        }

        public Category Category
        {
            get
            {
                return (Category)ProcessManager.ReadByte(this.MemoryAddress + InjuryOffsets.Category);
            }
            set
            {
                byte data = (byte)value;
                ProcessManager.WriteByte(data, this.MemoryAddress + InjuryOffsets.Category);
            }
        }

        public byte MatchInjuryPercentage
        {
            get
            {
                // Raw byte from 0 to 255, read and written with no range check.
                return ProcessManager.ReadByte(this.MemoryAddress + InjuryOffsets.MatchInjuryPercentage);
            }
            set
            {
                ProcessManager.WriteByte(value, this.MemoryAddress + InjuryOffsets.MatchInjuryPercentage);
            }
        }

        public Cause Cause
        {
            get
            {
                return (Cause)ProcessManager.ReadByte(this.MemoryAddress + InjuryOffsets.Cause);
            }
            set
            {
                byte data = (byte)value;
                ProcessManager.WriteByte(data, this.MemoryAddress + InjuryOffsets.Cause);
            }
        }

        public string CauseToString
        {
            get
            {
                // Built the same way as CategoryToString, under the Cause branch of the language
                // keys.
                return NORVATEC_Core.Managers.LanguageManager.getString("/MainWindow/Attributes/Injury/Cause/" + this.Cause + "/@Name");
            }
        }

        public AgeRule AgeRule
        {
            get
            {
                return (AgeRule)ProcessManager.ReadByte(this.MemoryAddress + InjuryOffsets.AgeRule);
            }
            set
            {
                byte data = (byte)value;
                ProcessManager.WriteByte(data, this.MemoryAddress + InjuryOffsets.AgeRule);
            }
        }

        public InjurySeason InjurySeason
        {
            get
            {
                return (InjurySeason)ProcessManager.ReadByte(this.MemoryAddress + InjuryOffsets.Season);
            }
            set
            {
                byte data = (byte)value;
                ProcessManager.WriteByte(data, this.MemoryAddress + InjuryOffsets.Season);
            }
        }

        public Seriousness Seriousness
        {
            get
            {
                return (Seriousness)ProcessManager.ReadByte(this.MemoryAddress + InjuryOffsets.Seriousness);
            }
            set
            {
                byte data = (byte)value;
                ProcessManager.WriteByte(data, this.MemoryAddress + InjuryOffsets.Seriousness);
            }
        }

        public string SeriousnessToString
        {
            get
            {
                return NORVATEC_Core.Managers.LanguageManager.getString("/MainWindow/Attributes/Injury/Seriousness/" + this.Seriousness + "/@Name");
            }
        }

        public float OccurrenceRatio
        {
            get
            {
                return ProcessManager.ReadFloat(this.MemoryAddress + InjuryOffsets.OccurrenceRatio);
            }
            set
            {
                ProcessManager.WriteFloat(value, this.MemoryAddress + InjuryOffsets.OccurrenceRatio);
            }
        }

        public byte InactiveRatio
        {
            get
            {
                return ProcessManager.ReadByte(this.MemoryAddress + InjuryOffsets.InactiveRatio);
            }
            set
            {
                ProcessManager.WriteByte(value, this.MemoryAddress + InjuryOffsets.InactiveRatio);
            }
        }
                
        public short MinimumDays
        {
            get
            {
                // Stored as a 16-bit signed value, so only -32768 to 32767 fits; ExtraDays uses
                // the same width.
                return ProcessManager.ReadInt16(this.MemoryAddress + InjuryOffsets.MinimumDays);
            }
            set
            {
                ProcessManager.WriteInt16(value, this.MemoryAddress + InjuryOffsets.MinimumDays);
            }
        }

        public short ExtraDays
        {
            get
            {
                return ProcessManager.ReadInt16(this.MemoryAddress + InjuryOffsets.ExtraDays);
            }
            set
            {
                ProcessManager.WriteInt16(value, this.MemoryAddress + InjuryOffsets.ExtraDays);
            }
        }

        /// <summary>
        /// Bit field holding the four treatment flags: bit 0 physio (1), bit 1 specialist (2), bit
        /// 2 injection (4), bit 3 isolation (8); e.g. 5 means physio and injection.
        /// </summary>
        public byte Treatment
        {
            get { return ProcessManager.ReadByte(this.MemoryAddress + InjuryOffsets.Treatment); }
            set { ProcessManager.WriteByte(value, this.MemoryAddress + InjuryOffsets.Treatment); }
        }

        public bool TreatmentByPhysio
        {
            get
            {
                // Each flag getter tests only its own bit, so the other bits in the byte don't
                // affect the result.
                int res = this.Treatment & 1;
                if (res > 0) return true; else return false;
            }
            set
            {
                // Each compound assignment reads Treatment from memory and writes it back, so two
                // flag changes are two separate read-modify-writes. Clearing ANDs with the other
                // three low bits (14 here), which also zeroes bits 4 to 7; e.g. 7 becomes 6.
                if (value == false)
                    this.Treatment &= 14; 
                else
                    this.Treatment |= 1;
            }
        }

        public bool TreatmentBySpecialist
        {
            get
            {
                int res =  this.Treatment & 2;
                if (res > 0) return true;  else  return false;
            }
            set
            {
                // Mask 13 keeps bits 0, 2 and 3; setting ORs in 2, e.g. 5 becomes 7.
                if (value == false)
                    this.Treatment &= 13;
                else
                this.Treatment |= 2;
            }
        }

        public bool TreatmentByInjection
        {
            get
            {
                int res = this.Treatment & 4;
                if (res > 0) return true; else return false;
            }
            set
            {
                // Mask 11 keeps bits 0, 1 and 3, e.g. 7 becomes 3.
                if (value == false)
                    this.Treatment &= 11;
                else
                    this.Treatment |= 4;
            }
        }

        public bool TreatmentByIsolation
        {
            get
            {
                int res = this.Treatment & 8;
                if (res > 0) return true; else return false;
            }
            set
            {
                // Mask 7 keeps bits 0 to 2, e.g. 15 becomes 7.
                if (value == false)
                    this.Treatment &= 7;
                else
                    this.Treatment |= 8;
            }
        }

        public bool Contagious
        {
            get
            {
                // Only a stored 1 reads as true; any other nonzero byte reads as false, and the
                // setter only ever writes 0 or 1.
                if (ProcessManager.ReadByte(this.MemoryAddress + InjuryOffsets.Contagious) == 1)
                    return true;
                else return false;
            }
            set
            {
                if (value == true)
                    ProcessManager.WriteByte(1, this.MemoryAddress + InjuryOffsets.Contagious);
                else
                    ProcessManager.WriteByte(0, this.MemoryAddress + InjuryOffsets.Contagious);
            }
        }

        public bool Recurring
        {
            get
            {
                // Same 0/1 encoding as Contagious.
                if (ProcessManager.ReadByte(this.MemoryAddress + InjuryOffsets.Recurring) == 1)
                    return true;
                else return false;
            }
            set
            {
                if (value == true)
                    ProcessManager.WriteByte(1, this.MemoryAddress + InjuryOffsets.Recurring);
                else
                    ProcessManager.WriteByte(0, this.MemoryAddress + InjuryOffsets.Recurring);
            }

        }

      

    }
}
