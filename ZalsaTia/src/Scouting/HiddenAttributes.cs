/*
 * Holds five hidden scout values, the smallest group, each created by the reflective constructor
 * as a ScoutAttribute with Value 0.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;

namespace ZalsaTia.Scouting
{
    [Serializable]
    [XmlRoot("HiddenAttributes")]
    public class HiddenAttributes
    {
        public HiddenAttributes()
        {
            Type type = this.GetType();
            for (int t = 0; t < type.GetProperties().Length; t++)
            {
                // With Value 0 by default, these five add nothing to the weighted sums until they
                // are given a value other than zero.
                if (type.GetProperties()[t].PropertyType.Name == typeof(ScoutAttribute).Name)
                    type.GetProperties()[t].SetValue(this, new ScoutAttribute(), null);
            }
        }

        public ScoutAttribute Consistency { get; set; }
        public ScoutAttribute Dirtiness { get; set; }
        public ScoutAttribute ImportantMatches { get; set; }
        public ScoutAttribute InjuryProness { get; set; }
        public ScoutAttribute Versatility { get; set; }
    }
}
