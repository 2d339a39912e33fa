/*
 * Holds fourteen technical attribute values as signed-byte auto-properties, each -128 to 127; the
 * class does no memory access and carries only what other code assigns.
 */
using System;

namespace ZalsaTia.StaticObjects
{
    public class TechnicalAttributes
    {
        public SByte Corners { get; set; }
        public SByte Crossing { get; set; }
        public SByte Dribbling { get; set; }
        public SByte Finishing { get; set; }
        public SByte FirstTouch { get; set; }
        public SByte Freekicks { get; set; }
        public SByte Heading { get; set; }
        public SByte LongShots { get; set; }
        public SByte Longthrows { get; set; }
        public SByte Marking { get; set; }
        public SByte Passing { get; set; }
        public SByte PenaltyTaking { get; set; }
        public SByte Tackling { get; set; }
        public SByte Technique { get; set; }
    }
}
