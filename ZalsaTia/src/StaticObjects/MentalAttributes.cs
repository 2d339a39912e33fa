/*
 * Holds fourteen mental attribute values as signed-byte auto-properties, each ranging -128 to 127;
 * nothing here reads or writes memory, so the values are whatever other code assigns.
 */
using System;

namespace ZalsaTia.StaticObjects
{
    public class MentalAttributes
    {
        public SByte Aggression { get; set; }
        public SByte Anticipation { get; set; }
        public SByte Bravery { get; set; }
        public SByte Composure { get; set; }
        public SByte Concentration { get; set; }
        public SByte Creativity { get; set; }
        public SByte Decisions { get; set; }
        public SByte Determination { get; set; }
        public SByte Flair { get; set; }
        public SByte Influence { get; set; }
        public SByte OffTheBall { get; set; }
        public SByte Positioning { get; set; }
        public SByte Teamwork { get; set; }
        public SByte Workrate { get; set; }
    }
}
