/*
 * Groups eleven goalkeeping scout values; building it fills each ScoutAttribute property through
 * reflection with a new default instance that has Value 0 and is ability dependent.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;

namespace ZalsaTia.Scouting
{
    [Serializable]
    [XmlRoot("GoalKeeperAttributes")]
    public class GoalKeeperAttributes
    {
        public GoalKeeperAttributes()
        {
            Type type = this.GetType();
            for (int t = 0; t < type.GetProperties().Length; t++)
            {
                // Only properties of type ScoutAttribute are set, matched by type name;
                // GetProperties is queried again on each pass, and any such property added later
                // is picked up without editing this loop.
                if (type.GetProperties()[t].PropertyType.Name == typeof(ScoutAttribute).Name)
                    type.GetProperties()[t].SetValue(this, new ScoutAttribute(), null);
            }
        }

        public ScoutAttribute AerialAbility { get; set; }
        public ScoutAttribute CommandOfArea { get; set; }
        public ScoutAttribute Communication { get; set; }
        public ScoutAttribute Eccentricity { get; set; }
        public ScoutAttribute Handling { get; set; }
        public ScoutAttribute Kicking { get; set; }
        public ScoutAttribute OneOnOnes { get; set; }
        public ScoutAttribute Reflexes { get; set; }
        public ScoutAttribute RushingOut { get; set; }
        public ScoutAttribute TendencyToPunch { get; set; }
        public ScoutAttribute Throwing { get; set; }
    }
}
