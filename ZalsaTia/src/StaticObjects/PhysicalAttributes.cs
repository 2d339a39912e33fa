/*
 * Holds ten physical attribute values as signed-byte auto-properties ranging -128 to 127, with no
 * memory access of its own.
 */
using System;

namespace ZalsaTia.StaticObjects
{
    public class PhysicalAttributes
    {
        public SByte Acceleration { get; set; }
        public SByte Agility { get; set; }
        public SByte Balance { get; set; }
        public SByte Jumping { get; set; }
        public SByte LeftFoot { get; set; }
        public SByte NaturalFitness { get; set; }
        public SByte Pace { get; set; }
        public SByte RightFoot { get; set; }
        public SByte Stamina { get; set; }
        public SByte Strength { get; set; }
    }
}
