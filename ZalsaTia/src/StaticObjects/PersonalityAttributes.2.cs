/*
 * Plain holder of eight personality values as signed bytes, -128 to 127, that reads no memory
 * itself.
 */
using System;

namespace ZalsaTia.StaticObjects
{
    public class PersonalityAttributes
    {
        public SByte Adaptability { get; set; }
        public SByte Ambition { get; set; }
        public SByte Loyalty { get; set; }
        public SByte Pressure { get; set; }
        public SByte Professional { get; set; }
        public SByte Sportsmanship { get; set; }
        public SByte Temperament { get; set; }
        public SByte Controversy { get; set; }
    }
}
