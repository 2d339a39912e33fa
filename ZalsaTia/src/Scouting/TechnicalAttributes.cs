/*
 * Holds fourteen technical scout values as ScoutAttribute properties, which the constructor fills
 * with new default instances found by reflecting over this type's public properties.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;

namespace ZalsaTia.Scouting
{
    [Serializable]
    [XmlRoot("TechnicalAttributes")]
    public class TechnicalAttributes
    {
        public TechnicalAttributes()
        {
            Type type = this.GetType();
            for (int t = 0; t < type.GetProperties().Length; t++)
            {
                // Creating a new instance for each property means no two attributes share an
                // object, so changing one Value never changes another. The order of properties
                // comes from reflection, and calculateMaxs does not depend on it because it only
                // sums.
                if (type.GetProperties()[t].PropertyType.Name == typeof(ScoutAttribute).Name)
                    type.GetProperties()[t].SetValue(this, new ScoutAttribute(), null);
            }
        }

        public ScoutAttribute Corners { get; set; }
        public ScoutAttribute Crossing { get; set; }
        public ScoutAttribute Dribbling { get; set; }
        public ScoutAttribute Finishing { get; set; }
        public ScoutAttribute FirstTouch { get; set; }
        public ScoutAttribute Freekicks { get; set; }
        public ScoutAttribute Heading { get; set; }
        public ScoutAttribute LongShots { get; set; }
        public ScoutAttribute Longthrows { get; set; }
        public ScoutAttribute Marking { get; set; }
        public ScoutAttribute Passing { get; set; }
        public ScoutAttribute PenaltyTaking { get; set; }
        public ScoutAttribute Tackling { get; set; }
        public ScoutAttribute Technique { get; set; }
    }
}
