/*
 * Holds eight personality values as sbyte properties with no logic; each starts at zero until it
 * is set, and nothing limits the range.
 */
namespace ZalsaTia.StaticObjects
{
    public class PersonalityAttributes
    {
        public sbyte Adaptability { get; set; }
        public sbyte Ambition { get; set; }
        public sbyte Loyalty { get; set; }
        public sbyte Pressure { get; set; }
        public sbyte Professional { get; set; }
        public sbyte Sportsmanship { get; set; }
        public sbyte Temperament { get; set; }
        public sbyte Controversy { get; set; }
    }
}
