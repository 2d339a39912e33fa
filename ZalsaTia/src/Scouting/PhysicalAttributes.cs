/*
 * Holds ten physical scout values, including a separate entry for each foot, all created as
 * zero-valued, ability-dependent ScoutAttribute instances when an object is built.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;

namespace ZalsaTia.Scouting
{
    [Serializable]
    [XmlRoot("PhysicalAttributes")]
    public class PhysicalAttributes
    {

        public PhysicalAttributes()
        {
            Type type = this.GetType();
            for (int t = 0; t < type.GetProperties().Length; t++)
            {
                // Each of the ten reaches calculateMaxs as a weighted term, so adding a property
                // here changes the sums for every GeneralPosition without further code.
                if (type.GetProperties()[t].PropertyType.Name == typeof(ScoutAttribute).Name)
                    type.GetProperties()[t].SetValue(this, new ScoutAttribute(), null);
            }
        }

        public ScoutAttribute Acceleration { get; set; }
        public ScoutAttribute Agility { get; set; }
        public ScoutAttribute Balance { get; set; }
        public ScoutAttribute Jumping { get; set; }
        public ScoutAttribute LeftFoot { get; set; }
        public ScoutAttribute NaturalFitness { get; set; }
        public ScoutAttribute Pace { get; set; }
        public ScoutAttribute RightFoot { get; set; }
        public ScoutAttribute Stamina { get; set; }
        public ScoutAttribute Strength { get; set; }

    }
}
