/*
 * Reads and writes a person's position ratings as single signed bytes in the game process, at
 * MemoryAddress plus an offset for each field, and derives two summaries from them. PositionsDesc
 * builds text such as "D/M R" from the roles rated above 15 and the sides rated 15 or more.
 * PositionsDescVal packs the strongest role, the other strong roles and the strong sides into one
 * integer. Both summaries read every rating from memory again on each call, so they show the
 * values present at that moment and write nothing back.
 */
using ZalsaTia.Offsets;
using ZalsaTia.DataManagment;

namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// Wraps one block of position ratings. The address given to the constructor becomes
    /// MemoryAddress, and each rating property adds its own PositionOffsets entry to it.
    /// </summary>
    public class Positions : BaseObject
    {
        public Positions(int memoryAddress) : base(memoryAddress) { }

        public string PositionsDesc
        {
            get
            {
                // Each qualifying role appends "/" before its short name, so the text begins with
                // a "/" that the Substring call at the end removes.
                string p = "";

                // Roles need a rating strictly above 15, while the sides below need 15 or more, so
                // a rating of exactly 15 lists a side but not a role. Sweeper and FreeRole are
                // never listed. Each short name comes from the language manager's getString by its
                // key, with the English code passed as the second argument.
                if (Goalkeeper> 15) p += "/" + NORVATEC_Core.Managers.LanguageManager.getString("/MainWindow/Attributes/Positions/Goalkeeper/@Small", "GK");
                if (Defender > 15) p += "/" + NORVATEC_Core.Managers.LanguageManager.getString("/MainWindow/Attributes/Positions/Defender/@Small", "D");
                if (WingBack > 15) p += "/" + NORVATEC_Core.Managers.LanguageManager.getString("/MainWindow/Attributes/Positions/WingBack/@Small", "WB");
                if (DefensiveMidfielder > 15) p += "/" + NORVATEC_Core.Managers.LanguageManager.getString("/MainWindow/Attributes/Positions/DefensiveMidfielder/@Small", "DM");
                if (Midfielder > 15) p += "/" + NORVATEC_Core.Managers.LanguageManager.getString("/MainWindow/Attributes/Positions/Midfielder/@Small", "M");
                if (AttackingMidfielder > 15) p += "/" + NORVATEC_Core.Managers.LanguageManager.getString("/MainWindow/Attributes/Positions/AttackingMidfielder/@Small", "AM");
                if (Attacker > 15) p += "/" + NORVATEC_Core.Managers.LanguageManager.getString("/MainWindow/Attributes/Positions/Attacker/@Small", "S");

                // The space separates roles from sides and is added even when no role qualifies.
                p += " ";

                if (Right >= 15) p += NORVATEC_Core.Managers.LanguageManager.getString("/MainWindow/Attributes/Positions/Right/@Small", "R");
                if (Left >= 15) p += NORVATEC_Core.Managers.LanguageManager.getString("/MainWindow/Attributes/Positions/Left/@Small", "L");
                if (Centre >= 15) p += NORVATEC_Core.Managers.LanguageManager.getString("/MainWindow/Attributes/Positions/Centre/@Small", "C");

                // Drops the first character, which is the leading "/" when a role qualified and
                // otherwise the separating space. Example: Defender 18, Midfielder 20 and Right 15
                // build "/D/M R", which is returned as "D/M R". With nothing qualifying the text
                // is " ", and the result is empty.
                p = p.Substring(1,p.Length -1);

                return p;
            }
        }

        public int PositionsDescVal
        {
            get
            {
               int p = -1;

                // The main role is the first of goalkeeper, defender, wing back, defensive
                // midfielder, midfielder, attacking midfielder and attacker whose rating is at
                // least every other one's. Its base is 0, 100, 200 and so on up to 600, in that
                // order. A tie goes to the earlier role, so Defender and Midfielder both at 20
                // give 100. The main role needs no minimum rating.
                if ((Goalkeeper >= Defender) && (Goalkeeper >= WingBack) && (Goalkeeper >= DefensiveMidfielder) && (Goalkeeper >= Midfielder) && (Goalkeeper >= AttackingMidfielder) && (Goalkeeper >= Attacker))
                {
                    p = 0;
                }
                else if ((Defender >= Goalkeeper) && (Defender >= WingBack) && (Defender >= DefensiveMidfielder) && (Defender >= Midfielder) && (Defender >= AttackingMidfielder) && (Defender >= Attacker))
                {
                    p = 100;
                }
                else if ((WingBack >= Goalkeeper) && (WingBack >= Defender) && (WingBack >= DefensiveMidfielder) && (WingBack >= Midfielder) && (WingBack >= AttackingMidfielder) && (WingBack >= Attacker))
                {
                    p = 200;
                }
                else if ((DefensiveMidfielder >= Goalkeeper) && (DefensiveMidfielder >= Defender) && (DefensiveMidfielder >= WingBack) && (DefensiveMidfielder >= Midfielder) && (DefensiveMidfielder >= AttackingMidfielder) && (DefensiveMidfielder >= Attacker))
                {
                    p = 300;
                }
                else if ((Midfielder >= Goalkeeper) && (Midfielder >= WingBack) && (Midfielder >= DefensiveMidfielder) && (Midfielder >= Defender) && (Midfielder >= AttackingMidfielder) && (Midfielder >= Attacker))
                {
                    p = 400;
                }
                else if ((AttackingMidfielder >= Goalkeeper) && (AttackingMidfielder >= WingBack) && (AttackingMidfielder >= DefensiveMidfielder) && (AttackingMidfielder >= Midfielder) && (AttackingMidfielder >= Defender) && (AttackingMidfielder >= Attacker))
                {
                    p = 500;
                }
                else if ((Attacker >= Goalkeeper) && (Attacker >= WingBack) && (Attacker >= DefensiveMidfielder) && (Attacker >= Midfielder) && (Attacker >= AttackingMidfielder) && (Attacker >= Defender))
                {
                    p = 600;
                }



                int main = p;

                // Adds 10 per role rated above 15, skipping the main role, whose base is kept in
                // main. At most 60 plus 6 for sides, so the hundreds digit stays the main role.
                if ((Goalkeeper > 15) && (main != 0))
                {
                    p += 10;
                }
                if ((Defender > 15)  && (main != 100))
                {
                    p += 10;
                }
                if ((WingBack > 15)  && (main != 200))
                {
                    p += 10;
                }
                if ((DefensiveMidfielder > 15)  && (main != 300))
                {
                    p += 10;
                }
                if ((Midfielder > 15)  && (main != 400))
                {
                    p += 10;
                }
                if ((AttackingMidfielder > 15)  && (main != 500))
                {
                    p += 10;
                }
                if ((Attacker > 15) && (main != 600))
                {
                    p += 10;
                }


                if (p != -1)
                {

                    // Sides add 2 for right, 3 for left and 1 for centre at a rating of 15 or
                    // more, the same threshold PositionsDesc uses for sides.
                    if (Right >= 15)
                    {
                        p += 2;
                    }
                    if (Left >= 15)
                    {
                        p += 3;
                    }
                    if (Centre >= 15)
                    {
                        p += 1;
                    }
                }

                // Example: main role Midfielder, AttackingMidfielder 17, Right 15 and Centre 16
                // give 400 + 10 + 2 + 1 = 413.
                return p;
            }
        }
        /// <summary>
        /// Every rating is one signed byte that is read from or written to the game process on each
        /// access. Nothing is cached, so a setter takes effect at once and both summaries see the
        /// new value on their next call.
        /// </summary>
        public sbyte Attacker { get { return ProcessManager.ReadSByte(MemoryAddress + PositionOffsets.Attacker); } set { ProcessManager.WriteSByte(value, MemoryAddress + PositionOffsets.Attacker); } }
        public sbyte AttackingMidfielder { get { return ProcessManager.ReadSByte(MemoryAddress + PositionOffsets.AttackingMidfielder); } set { ProcessManager.WriteSByte(value, MemoryAddress + PositionOffsets.AttackingMidfielder); } }
        public sbyte Centre { get { return ProcessManager.ReadSByte(MemoryAddress + PositionOffsets.Centre); } set { ProcessManager.WriteSByte(value, MemoryAddress + PositionOffsets.Centre); } }
        public sbyte Defender { get { return ProcessManager.ReadSByte(MemoryAddress + PositionOffsets.Defender); } set { ProcessManager.WriteSByte(value, MemoryAddress + PositionOffsets.Defender); } }
        public sbyte DefensiveMidfielder { get { return ProcessManager.ReadSByte(MemoryAddress + PositionOffsets.DefensiveMidfielder); } set { ProcessManager.WriteSByte(value, MemoryAddress + PositionOffsets.DefensiveMidfielder); } }
        public sbyte FreeRole { get { return ProcessManager.ReadSByte(MemoryAddress + PositionOffsets.FreeRole); } set { ProcessManager.WriteSByte(value, MemoryAddress + PositionOffsets.FreeRole); } }
        public sbyte Goalkeeper { get { return ProcessManager.ReadSByte(MemoryAddress + PositionOffsets.Goalkeeper); } set { ProcessManager.WriteSByte(value, MemoryAddress + PositionOffsets.Goalkeeper); } }
        public sbyte Left { get { return ProcessManager.ReadSByte(MemoryAddress + PositionOffsets.Left); } set { ProcessManager.WriteSByte(value, MemoryAddress + PositionOffsets.Left); } }
        public sbyte Midfielder { get { return ProcessManager.ReadSByte(MemoryAddress + PositionOffsets.Midfielder); } set { ProcessManager.WriteSByte(value, MemoryAddress + PositionOffsets.Midfielder); } }
        public sbyte Right { get { return ProcessManager.ReadSByte(MemoryAddress + PositionOffsets.Right); } set { ProcessManager.WriteSByte(value, MemoryAddress + PositionOffsets.Right); } }
        public sbyte Sweeper { get { return ProcessManager.ReadSByte(MemoryAddress + PositionOffsets.Sweeper); } set { ProcessManager.WriteSByte(value, MemoryAddress + PositionOffsets.Sweeper); } }
        public sbyte WingBack { get { return ProcessManager.ReadSByte(MemoryAddress + PositionOffsets.WingBack); } set { ProcessManager.WriteSByte(value, MemoryAddress + PositionOffsets.WingBack); } }
    }
}
