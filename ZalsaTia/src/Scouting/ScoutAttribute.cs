/*
 * One weighted scout entry: a signed Value from -128 to 127 and an AbilityDependent flag, with
 * overloads that cover every mix of the two.
 */
using System;

namespace ZalsaTia.Scouting
{
    [Serializable]
    [System.Xml.Serialization.XmlRoot("ScoutAttributes")]
    public class ScoutAttribute
    {
        /// <summary>
        /// Defaults are Value 0 and AbilityDependent true, so an untouched entry adds nothing to
        /// the totals from calculateMaxs.
        /// </summary>
        public ScoutAttribute()
        {
            this.Value = 0;
            this.AbilityDependent = true;
        }

        public ScoutAttribute(bool ability)
        {
            this.Value = 0;
            this.AbilityDependent = ability;
        }

        public ScoutAttribute(sbyte value)
        {
            this.Value = value;
            this.AbilityDependent = true;
        }

        public ScoutAttribute(sbyte value, bool ability)
        {
            this.Value = value;
            this.AbilityDependent = ability;
        }

        public sbyte Value { get; set; }

        public bool AbilityDependent { get; set; }
    }
}
