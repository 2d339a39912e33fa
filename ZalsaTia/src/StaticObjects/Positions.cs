/*
 * Holds twelve position values as signed-byte auto-properties, -128 to 127, including the side
 * entries Left, Right and Centre; the class only carries values and reads no memory.
 */
using System;

namespace ZalsaTia.StaticObjects
{
    public class Positions
    {
        public SByte Attacker { get; set; }
        public SByte AttackingMidfielder { get; set; }
        public SByte Centre { get; set; }
        public SByte Defender { get; set; }
        public SByte DefensiveMidfielder { get; set; }
        public SByte FreeRole { get; set; }
        public SByte Goalkeeper { get; set; }
        public SByte Left { get; set; }
        public SByte Midfielder { get; set; }
        public SByte Right { get; set; }
        public SByte Sweeper { get; set; }
        public SByte WingBack { get; set; }
    }
}
