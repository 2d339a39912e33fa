/*
 * Holds one scouting profile: a weight, an age peak, a position and six groups of ScoutAttribute
 * values that serialize to XML. Every constructor builds all six groups, so none is null, even
 * when XmlSerializer uses the parameterless constructor. calculateMaxs walks the groups by
 * reflection and stores weighted totals in two fields that are kept out of the XML. Those totals
 * must therefore be recalculated after loading and after any change to a value or to Weight.
 */
using ZalsaTia.GameObjects;
using System;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace ZalsaTia.Scouting
{
    [Serializable]
    [XmlRoot("GeneralPosition")]
    public class GeneralPosition
    {
        [XmlElement("Weight")]
        public sbyte Weight { get; set; }
        [XmlElement("AgePeak")]
        public sbyte AgePeak { get; set; }
        [XmlIgnore]
        public int SumPositiveValues { get; set; }
        [XmlIgnore]
        public int SumNegativeValues { get; set; }
        public EnumPlayerGeneralPositions Position { get; set; }
    

        /// <summary>
        /// Defaults are Weight 100 and AgePeak 28, with Position left at the enum's zero value
        /// unless an overload sets it.
        /// </summary>
        public GeneralPosition()
        {
            this.Weight = 100;
            this.AgePeak = 28;
            createInstances();
        }

        public GeneralPosition(sbyte w)
        {
            this.Weight = w;
            this.AgePeak = 28;
            createInstances();
        }

        public GeneralPosition(sbyte w,EnumPlayerGeneralPositions pos)
        {
            this.Weight = w;
            this.Position = pos;
            this.AgePeak = 28;
            createInstances();
        }

        public GeneralPosition(sbyte w, EnumPlayerGeneralPositions pos, sbyte a)
        {
            this.Weight = w;
            this.Position = pos;
            this.AgePeak = a;
            createInstances();
        }

        public GeneralPosition(EnumPlayerGeneralPositions pos)
        {
            this.Weight = 100;
            this.AgePeak = 28;
            this.Position = pos;
            createInstances();
        }

        /// <summary>
        /// Gives each group a fresh instance whose own constructor fills every ScoutAttribute with
        /// Value 0. calculateMaxs needs this because it reads every group without null checks.
        /// </summary>
        private void createInstances()
        {
            this.GoalKeeperAttributes = new GoalKeeperAttributes();
            this.MentalAttributes = new MentalAttributes();
            this.PhysicalAttributes = new PhysicalAttributes();
            this.HiddenAttributes = new HiddenAttributes();
            this.TechnicalAttributes = new TechnicalAttributes();
            this.PersonalityAttributes = new PersonalityAttributes();
        }

        [XmlElement("GoalKeeperAttributes")]
        public GoalKeeperAttributes GoalKeeperAttributes { get; set; }
        [XmlElement("MentalAttributes")]
        public MentalAttributes MentalAttributes { get; set; }
        [XmlElement("PhysicalAttributes")]
        public PhysicalAttributes PhysicalAttributes { get; set; }
        [XmlElement("HiddenAttributes")]
        public HiddenAttributes HiddenAttributes { get; set; }
        [XmlElement("TechnicalAttributes")]
        public TechnicalAttributes TechnicalAttributes { get; set; }
        [XmlElement("PersonalityAttributes")]
        public PersonalityAttributes PersonalityAttributes { get; set; }
     

        public void calculateMaxs()
        {
            Type type = this.GetType();
            this.SumPositiveValues = 0;
            this.SumNegativeValues = 0;
            //loop to get each group instance
            foreach (PropertyInfo prop in type.GetProperties())
            {
                //get the instance from here for later use
                object group = prop.GetValue(this, null);
                //loop that peers inside the group instance attribute
                foreach (PropertyInfo grProp in prop.PropertyType.GetProperties())
                {
                    // Only the group types expose ScoutAttribute properties, matched here by type
                    // name; each Value is widened to int before multiplying, so 100 times 100
                    // gives 10000 without wrapping.
                    if (grProp.PropertyType.Name == typeof(ScoutAttribute).Name)
                    {
                        ScoutAttribute attrib = (ScoutAttribute)grProp.GetValue(group, null);
                        this.SumPositiveValues += (int)attrib.Value*this.Weight;
                        if (attrib.Value < 0)
                            this.SumNegativeValues += (int)attrib.Value*this.Weight;
                    }
                }

            }
            // Every value, negative ones too, was added to SumPositiveValues, so subtracting the
            // negative total leaves only the positive part. Values 5 and -3 at Weight 100 give
            // 500-300=200, then 200+300=500, with SumNegativeValues at -300.
            this.SumPositiveValues += (this.SumNegativeValues) * -1;
        }
    }
}
