/*
 * Plain holder of five hidden attribute values as signed bytes, -128 to 127, with no memory
 * access.
 */
using System;

namespace ZalsaTia.StaticObjects
{
    public class HiddenAttributes
    {
        public SByte Consistency { get; set; }
        public SByte Dirtiness { get; set; }
        public SByte ImportantMatches { get; set; }
        public SByte InjuryProness { get; set; }
        public SByte Versatility { get; set; }
    }
}
