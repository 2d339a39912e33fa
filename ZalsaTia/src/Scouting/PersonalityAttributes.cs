/*
 * Scouting counterpart of the sbyte personality holder: it has the same eight names, but each is a
 * ScoutAttribute carrying a weight and an AbilityDependent flag instead of a raw value.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;

namespace ZalsaTia.Scouting
{
    [Serializable]
    [XmlRoot("PersonalityAttributes")]
    public class PersonalityAttributes
    {
        public PersonalityAttributes()
        {
            Type type = this.GetType();
            for (int t = 0; t < type.GetProperties().Length; t++)
            {
                // GeneralPosition resolves to this type rather than the StaticObjects one because
                // it shares this namespace; the constructor fills all eight, so reflection never
                // meets null.
                if (type.GetProperties()[t].PropertyType.Name == typeof(ScoutAttribute).Name)
                    type.GetProperties()[t].SetValue(this, new ScoutAttribute(), null);
            }
        }

        public ScoutAttribute Adaptability { get; set; }
        public ScoutAttribute Ambition { get; set; }
        public ScoutAttribute Loyalty { get; set; }
        public ScoutAttribute Pressure { get; set; }
        public ScoutAttribute Professional { get; set; }
        public ScoutAttribute Sportsmanship { get; set; }
        public ScoutAttribute Temperament { get; set; }
        public ScoutAttribute Controversy { get; set; }
    }
}
