/*
 * Reads and writes the fields of one injury record in game memory, each property addressing
 * MemoryAddress plus an InjuryOffsets constant at call time. Byte fields are cast straight to the
 * Category, Cause, AgeRule, InjurySeason and Seriousness enums, and the matching ToString
 * properties turn those enum names into LanguageManager lookups. The treatment byte holds a set of
 * flags, exposed as four boolean properties that read and rewrite it through Treatment.
 */
using System;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;
using NORVATEC_Core.Managers;


namespace ZalsaTia.GameObjects
{
    public class Injury : BaseObject
    {
        public Injury(Int32 memoryAddress) : base(memoryAddress) { }

        public Int32 ID
        {
            get { return ProcessManager.ReadInt32(MemoryAddress + InjuryOffsets.ID); ; }
        }

        public String Name
        {
            get
            {
                // Normalises case: the first character is upper-cased and the rest lower-cased, so
                // "BROKEN LEG" becomes "Broken leg"; the length check keeps an empty name from
                // indexing out of range.
                string initName = ProcessManager.ReadString(MemoryAddress + InjuryOffsets.Name, null);
                if (initName.Length > 0)
                {
                    initName = Char.ToUpper(initName[0]) + initName.Substring(1, initName.Length - 1).ToLower();
                }
                return initName;
            }
        }

        public override string ToString()
        {
            return Name;
        }

        #region New Code
        public string CategoryToString
        {
            // The enum name is spliced into the lookup path; a byte with no matching enum member
            // prints as its number, e.g. "/MainWindow/Attributes/Injury/Category/7/@Name".
            get { return LanguageManager.getString("/MainWindow/Attributes/Injury/Category/" + Category + "/@Name"); }
        }

        public Category Category
        {
            // No range check: any byte value is cast to Category as it is, and the other enum
            // properties below do the same.
            get { return (Category)ProcessManager.ReadByte(MemoryAddress + InjuryOffsets.Category); }
            set { ProcessManager.WriteByte((byte)value, MemoryAddress + InjuryOffsets.Category); }
        }

        public byte MatchInjuryPercentage
        {
            get { return ProcessManager.ReadByte(MemoryAddress + InjuryOffsets.MatchInjuryPercentage); }
            set { ProcessManager.WriteByte(value, MemoryAddress + InjuryOffsets.MatchInjuryPercentage); }
        }

        public Cause Cause
        {
            get { return (Cause)ProcessManager.ReadByte(MemoryAddress + InjuryOffsets.Cause); }
            set { ProcessManager.WriteByte((byte)value, MemoryAddress + InjuryOffsets.Cause); }
        }

        public string CauseToString
        {
            get { return LanguageManager.getString("/MainWindow/Attributes/Injury/Cause/" + Cause + "/@Name"); }
        }

        public AgeRule AgeRule
        {
            get { return (AgeRule)ProcessManager.ReadByte(MemoryAddress + InjuryOffsets.AgeRule); }
            set { ProcessManager.WriteByte((byte)value, MemoryAddress + InjuryOffsets.AgeRule); }
        }

        public InjurySeason InjurySeason
        {
            get { return (InjurySeason)ProcessManager.ReadByte(MemoryAddress + InjuryOffsets.Season); }
            set { ProcessManager.WriteByte((byte)value, MemoryAddress + InjuryOffsets.Season); }
        }

        public Seriousness Seriousness
        {
            get { return (Seriousness)ProcessManager.ReadByte(MemoryAddress + InjuryOffsets.Seriousness); }
            set { ProcessManager.WriteByte((byte)value, MemoryAddress + InjuryOffsets.Seriousness); }
        }

        public string SeriousnessToString
        {
            get { return LanguageManager.getString("/MainWindow/Attributes/Injury/Seriousness/" + Seriousness + "/@Name"); }
        }

        public float OccurrenceRatio
        {
            get { return ProcessManager.ReadFloat(MemoryAddress + InjuryOffsets.OccurrenceRatio); }
            set { ProcessManager.WriteFloat(value, MemoryAddress + InjuryOffsets.OccurrenceRatio); }
        }

        public byte InactiveRatio
        {
            get { return ProcessManager.ReadByte(MemoryAddress + InjuryOffsets.InactiveRatio); }
            set { ProcessManager.WriteByte(value, MemoryAddress + InjuryOffsets.InactiveRatio); }
        }

        public short MinimumDays
        {
            get { return ProcessManager.ReadInt16(MemoryAddress + InjuryOffsets.MinimumDays); }
            set { ProcessManager.WriteInt16(value, MemoryAddress + InjuryOffsets.MinimumDays); }
        }

        public short ExtraDays
        {
            get { return ProcessManager.ReadInt16(MemoryAddress + InjuryOffsets.ExtraDays); }
            set { ProcessManager.WriteInt16(value, MemoryAddress + InjuryOffsets.ExtraDays); }
        }

        public byte Treatment
        {
            get { return ProcessManager.ReadByte(MemoryAddress + InjuryOffsets.Treatment); }
            set { ProcessManager.WriteByte(value, MemoryAddress + InjuryOffsets.Treatment); }
        }

        /// <summary>
        /// The getter tests one bit. Clearing ANDs the byte with the inverted bit limited to 0x0F,
        /// so it also zeroes the upper four bits: a stored 0xF3 comes back with nothing above 0x0F.
        /// Setting ORs the bit in and leaves the rest as it was. Each set reads the whole Treatment
        /// byte and then writes it back.
        /// </summary>
        public bool TreatmentByPhysio
        {
            get { int wantedBit = Treatment & BIT.BIT_0; if (wantedBit > 0) { return true; } else { return false; }; }
            set { if (!value) { Treatment &= (byte)(~BIT.BIT_0 & 0x0F); } else { Treatment |= BIT.BIT_0; }; }
        }

        /// <summary>
        /// Same read and write rule as TreatmentByPhysio, applied to BIT_1; the two properties
        /// below follow it for BIT_2 and BIT_3.
        /// </summary>
        public bool TreatmentBySpecialist
        {
            get { int wantedBit = Treatment & BIT.BIT_1; if (wantedBit > 0) { return true; } else { return false; }; }
            set { if (!value) { Treatment &= (byte)(~BIT.BIT_1 & 0x0F); } else { Treatment |= BIT.BIT_1; }; }
        }

        public bool TreatmentByInjection
        {
            get { int wantedBit = Treatment & BIT.BIT_2; if (wantedBit > 0) { return true; } else { return false; }; }
            set { if (!value) { Treatment &= (byte)(~BIT.BIT_2 & 0x0F); } else { Treatment |= BIT.BIT_2; }; }
        }

        public bool TreatmentByIsolation
        {
            get { int wantedBit = Treatment & BIT.BIT_3; if (wantedBit > 0) { return true; } else { return false; }; }
            set { if (!value) { Treatment &= (byte)(~BIT.BIT_3 & 0x0F); } else { Treatment |= BIT.BIT_3; }; }
        }

        /// <summary>
        /// Only a stored byte of exactly 1 reads as true, so 2 reads as false; the setter writes
        /// only 1 or 0.
        /// </summary>
        public bool Contagious
        {
            get { if (ProcessManager.ReadByte(MemoryAddress + InjuryOffsets.Contagious) == 1) { return true; } else { return false; } }
            set { if (value) { ProcessManager.WriteByte(1, MemoryAddress + InjuryOffsets.Contagious); } else { ProcessManager.WriteByte(0, MemoryAddress+InjuryOffsets.Contagious); } }
        }

        /// <summary>
        /// Same one-or-zero rule as Contagious.
        /// </summary>
        public bool Recurring
        {
            get { if (ProcessManager.ReadByte(MemoryAddress + InjuryOffsets.Recurring) == 1) { return true; } else { return false; } }
            set { if (value) { ProcessManager.WriteByte(1, MemoryAddress + InjuryOffsets.Recurring); } else { ProcessManager.WriteByte(0, MemoryAddress + InjuryOffsets.Recurring); } }
        }
        #endregion
    }
}
