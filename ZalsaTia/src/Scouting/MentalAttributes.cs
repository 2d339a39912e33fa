/*
 * Holds fourteen mental scout values; the constructor sets each one to a fresh default
 * ScoutAttribute by reflection, so none is null when GeneralPosition.calculateMaxs reads them.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;

namespace ZalsaTia.Scouting
{
    [Serializable]
    [XmlRoot("MentalAttributes")]
    public class MentalAttributes
    {
        public MentalAttributes()
        {
            Type type = this.GetType();
            for (int t = 0; t < type.GetProperties().Length; t++)
            {
                // Matching on the type name means any new property of type ScoutAttribute is set
                // here automatically, while properties of other types keep their defaults. The
                // reflection runs on every construction, including each one XmlSerializer
                // performs.
                if (type.GetProperties()[t].PropertyType.Name == typeof(ScoutAttribute).Name)
                    type.GetProperties()[t].SetValue(this, new ScoutAttribute(), null);
            }
        }

        public ScoutAttribute Aggression { get; set; }
        public ScoutAttribute Anticipation { get; set; }
        public ScoutAttribute Bravery { get; set; }
        public ScoutAttribute Composure { get; set; }
        public ScoutAttribute Concentration { get; set; }
        public ScoutAttribute Creativity { get; set; }
        public ScoutAttribute Decisions { get; set; }
        public ScoutAttribute Determination { get; set; }
        public ScoutAttribute Flair { get; set; }
        public ScoutAttribute Influence { get; set; }
        public ScoutAttribute OffTheBall { get; set; }
        public ScoutAttribute Positioning { get; set; }
        public ScoutAttribute Teamwork { get; set; }
        public ScoutAttribute Workrate { get; set; }
    }
}
