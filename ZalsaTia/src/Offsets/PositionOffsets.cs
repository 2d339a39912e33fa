/*
 * Holds the byte offsets of the position fields in a player record, one per role or side.
 * setFM_12_0_1 overwrites them for that version before use. Until it runs, the fields keep their
 * initializer layout: Goalkeeper through WingBack sit at 0x1C..0x23, FreeRole and the sides at
 * 0x24..0x27, and the New* positions at 0x28..0x34.
 */
namespace ZalsaTia.Offsets
{
    public sealed class PositionOffsets
    {
        /// <summary>
        /// Assigns every field, so the result does not depend on earlier calls. With a player
        /// record at 0x3000, NewAttCentre then lies at 0x302C.
        /// </summary>
        public static void setFM_12_0_1()
        {
            Goalkeeper = 0x16;
            Sweeper = 0x17;
            Defender = 0x18;
            DefensiveMidfielder = 0x19;
            Midfielder = 0x1A;
            AttackingMidfielder = 0x1B;
            Attacker = 0x1C;
            WingBack = 0x1D;
            FreeRole = 0x1E;
            Right = 0x1F;
            Left = 0x20;
            Centre = 0x21;

            NewDefLeft = 0x22;
            NewDefCentre = 0x23;
            NewDefRight = 0x24;
            
            NewDefMidCentre = 0x25;
            
            NewMidLeft = 0x26;
            NewMidCentre = 0x27;
            NewMidRight = 0x28;
            
            NewAttMidLeft = 0x29;
            NewAttMidCentre = 0x2A;
            NewAttMidRight = 0x2B;
            
            NewAttCentre = 0x2C;

            NewWingBackLeft = 0x2D;
            NewWingBackRight = 0x2E;
        }

        public static byte Attacker = 0x22;
        public static byte AttackingMidfielder = 0x21;
        public static byte Centre = 0x27;
        public static byte Defender = 0x1E;
        public static byte DefensiveMidfielder = 0x1F;
        public static byte FreeRole = 0x24;
        public static byte Goalkeeper = 0x1C;
        public static byte Left = 0x26;
        public static byte Midfielder = 0x20;
        public static byte NewAttCentre = 0x32;
        public static byte NewAttMidCentre = 0x30;
        public static byte NewAttMidLeft = 0x2F;
        public static byte NewAttMidRight = 0x31;
        public static byte NewDefCentre = 0x29;
        public static byte NewDefLeft = 0x28;
        public static byte NewDefMidCentre = 0x2B;
        public static byte NewDefRight = 0x2A;
        public static byte NewMidCentre = 0x2D;
        public static byte NewMidLeft = 0x2C;
        public static byte NewMidRight = 0x2E;
        public static byte NewWingBackLeft = 0x33;
        public static byte NewWingBackRight = 0x34;
        public static byte Right = 0x25;
        public static byte Sweeper = 0x1D;
        public static byte WingBack = 0x23;        
    }
}
