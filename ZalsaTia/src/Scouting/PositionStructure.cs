/*
 * Defines an XML-serializable weighting profile for a general player position: a weight, an age
 * peak, the position and six groups of ScoutAttribute values. Each group's constructor uses
 * reflection to fill every public ScoutAttribute property with a fresh zero-valued attribute, and
 * every GeneralPosition constructor creates all six groups, so a new profile has no null
 * attributes. calculateMaxs walks the groups by reflection, multiplies each attribute value by
 * Weight and stores the weighted totals of positive and negative values. Those totals are not
 * serialized, so calculateMaxs must run again after loading or after changing any value or Weight.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using ZalsaTia.GameObjects;
using System.Reflection;
using System.Xml;

namespace ZalsaTia.Scouting
{
    [Serializable()]
    [XmlRoot("GeneralPosition") ]
    public class GeneralPosition
    {               
        
		/// <summary>
		/// XmlSerializer needs this parameterless constructor; it sets the defaults (Weight 100,
		/// AgePeak 28, all groups zeroed), and on load the elements present in the XML then
		/// overwrite them, so missing elements keep these defaults.
		/// </summary>
		public GeneralPosition()
		{
			Weight = 100;
            AgePeak = 28;
			createInstances();
		}

        public GeneralPosition(sbyte w)
        {
            Weight = w;            
            AgePeak = 28;
            createInstances();
        }
        public GeneralPosition(sbyte w, EnumPlayerGeneralPositions pos)
        {
            Weight = w;
            Position = pos;
            AgePeak = 28;
            createInstances();
        }
        /// <summary>
        /// This is the only constructor that takes AgePeak from an argument; the others use 28.
        /// </summary>
        public GeneralPosition(sbyte w, EnumPlayerGeneralPositions pos,sbyte a)
        {
            Weight = w;
            Position = pos;
            AgePeak = a;
            createInstances();
        }
        public GeneralPosition(EnumPlayerGeneralPositions pos)
        {
            Weight = 100;
            AgePeak = 28;
            Position = pos;
            createInstances();
        }

        /// <summary>
        /// Every constructor calls this, because calculateMaxs reads values through each group and
        /// would fail on a null group.
        /// </summary>
        void createInstances()
        {
            this.GoalKeeperAttributes = new GoalKeeperAttributes();
            this.MentalAttributes = new MentalAttributes();
            this.PhysicalAttributes = new PhysicalAttributes();
            this.HiddenAttributes = new HiddenAttributes();
            this.TechnicalAttributes = new TechnicalAttributes();
            this.PersonalityAttributes = new PersonalityAttributes();
        }

        /// <summary>
        /// Weight is an sbyte, so it ranges from -128 to 127; the default of 100 fits, and
        /// calculateMaxs scales every attribute value by it.
        /// </summary>
        [XmlElement("Weight")]
        public sbyte Weight { get; set; }
        [XmlElement("AgePeak")]
        public sbyte AgePeak { get; set; }        
        /// <summary>
        /// calculateMaxs derives both sums, and the XML serializer skips them, so they read 0 on a
        /// newly built or loaded instance until it runs.
        /// </summary>
        [XmlIgnore]
        public int SumPositiveValues { get; set; }
        [XmlIgnore]
        public int SumNegativeValues { get; set; }
        /// <summary>
        /// Position has no XmlElement attribute but is still serialized under its own property
        /// name, as XmlSerializer does for any public read-write property.
        /// </summary>
        public EnumPlayerGeneralPositions Position { get; set; }
               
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
       
        /// <summary>
        /// Rebuilds both sums from scratch by adding each ScoutAttribute's Value times Weight
        /// across all groups. SumNegativeValues ends as the total of weighted negative values, and
        /// SumPositiveValues as the total of weighted positive values, because the negatives it
        /// first includes are taken back out at the end. With all 62 attributes at 127 and Weight
        /// 100, it reaches 787,400, well inside the int range.
        /// </summary>
        public void calculateMaxs()
        {
            Type t = this.GetType();
            // Resetting first makes repeated calls give the same result; without it, each call
            // would add onto the previous totals.
            SumPositiveValues = 0; //resetting to recalculate
            SumNegativeValues = 0; //resetting to recalculate            
            object value;
            ScoutAttribute att;
            //get property from position class
            foreach (PropertyInfo info in t.GetProperties())
            {
                //get value from attribute class (GoalKeeperAttribute, TechnicalAttribute, etc...)
                value = info.GetValue(this, null);
                //get property from attribute class
                foreach (PropertyInfo attInfo in info.PropertyType.GetProperties())
                {
                    // The match is by short type name, so any public property of a type named
                    // ScoutAttribute counts, and a new ScoutAttribute property added to a group is
                    // included with no further change.
                    if (attInfo.PropertyType.Name == typeof(ScoutAttribute).Name)
                    {                                                
                        // Every group and every attribute must be non-null; the constructors
                        // ensure this, but a null assigned later makes this line or the next
                        // throw.
                        att = (ScoutAttribute)attInfo.GetValue(value, null);
                        // An sbyte times an sbyte is computed as an int, so the product cannot
                        // wrap; negative values are added here as well and removed at the end.
                        SumPositiveValues += att.Value * Weight;                        
                        if (att.Value < 0)
                        {
                            SumNegativeValues += (att.Value * Weight);                            
                        }
                    }                    
                }
            } 
            // Subtracting the negative total removes the negative products added above: with
            // values 5 and -3 at Weight 100, SumPositiveValues goes to 500, then 200, and here
            // back to 500, while SumNegativeValues stays -300.
            SumPositiveValues += (SumNegativeValues * -1);
        }
    }

    [Serializable()]
    [XmlRoot("ScoutAttributes")]
    public class ScoutAttribute
    {
		/// <summary>
		/// A new attribute has Value 0 and counts as ability dependent; calculateMaxs reads only
		/// Value, so AbilityDependent does not affect the sums.
		/// </summary>
		public ScoutAttribute()
		{
			Value = 0;
			AbilityDependent = true;
		}

        public ScoutAttribute(bool ability)
        {
            Value = 0;
            AbilityDependent = ability;
        }

        public ScoutAttribute(sbyte value)
        {
            Value = value;
            AbilityDependent = true;
        }     

        public ScoutAttribute(sbyte value, bool ability)
        {
            Value = value;
            AbilityDependent = ability;
        }

        /// <summary>
        /// Each attribute value ranges from -128 to 127, and a negative value feeds
        /// SumNegativeValues.
        /// </summary>
        public sbyte Value { get; set; }        
        public bool AbilityDependent { get; set; }
    }

    [Serializable()]
    [XmlRoot("TechnicalAttributes")]
    public class TechnicalAttributes
    {
        /// <summary>
        /// Gives each public ScoutAttribute property its own new ScoutAttribute (Value 0, ability
        /// dependent), so no two attributes share an instance and none is null. Properties added
        /// later are covered automatically, and each group class below repeats the same loop.
        /// </summary>
        public TechnicalAttributes()
        {
            Type t = this.GetType();
            for (int i = 0; i < t.GetProperties().Length; i++)
            {
                if (t.GetProperties()[i].PropertyType.Name == typeof(ScoutAttribute).Name)
                {
                    t.GetProperties()[i].SetValue(this, new ScoutAttribute(), null);
                }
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

    [Serializable()]
    [XmlRoot("GoalKeeperAttributes")]
    public class GoalKeeperAttributes
    {
        /// <summary>
        /// Same reflective fill as TechnicalAttributes, for the 11 goalkeeper attributes.
        /// </summary>
        public GoalKeeperAttributes()
        {
            Type t = this.GetType();
            for (int i = 0; i < t.GetProperties().Length; i++)
            {
                if (t.GetProperties()[i].PropertyType.Name == typeof(ScoutAttribute).Name)
                {
                    t.GetProperties()[i].SetValue(this, new ScoutAttribute(), null);
                }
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

    [Serializable()]
    [XmlRoot("HiddenAttributes")]
    public class HiddenAttributes
    {
        /// <summary>
        /// Same reflective fill, for the 5 hidden attributes.
        /// </summary>
        public HiddenAttributes()
        {
            Type t = this.GetType();
            for (int i = 0; i < t.GetProperties().Length; i++)
            {
                if (t.GetProperties()[i].PropertyType.Name == typeof(ScoutAttribute).Name)
                {
                    t.GetProperties()[i].SetValue(this, new ScoutAttribute(), null);
                }
            }
        }
        public ScoutAttribute Consistency { get; set; }
        public ScoutAttribute Dirtiness { get; set; }
        public ScoutAttribute ImportantMatches { get; set; }
        public ScoutAttribute InjuryProness { get; set; }
        public ScoutAttribute Versatility { get; set; }
        
    }

    [Serializable()]
    [XmlRoot("MentalAttributes")]
    public class MentalAttributes
    {
        /// <summary>
        /// Same reflective fill, for the 14 mental attributes.
        /// </summary>
        public MentalAttributes()
        {
            Type t = this.GetType();
            for (int i = 0; i < t.GetProperties().Length; i++)
            {
                if (t.GetProperties()[i].PropertyType.Name == typeof(ScoutAttribute).Name)
                {
                    t.GetProperties()[i].SetValue(this, new ScoutAttribute(), null);
                }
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

    [Serializable()]
    [XmlRoot("PhysicalAttributes")]
    public class PhysicalAttributes
    {
        /// <summary>
        /// Same reflective fill, for the 10 physical attributes.
        /// </summary>
        public PhysicalAttributes()
        {
            Type t = this.GetType();
            for (int i = 0; i < t.GetProperties().Length; i++)
            {
                if (t.GetProperties()[i].PropertyType.Name == typeof(ScoutAttribute).Name)
                {
                    t.GetProperties()[i].SetValue(this, new ScoutAttribute(), null);
                }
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

    [Serializable()]
    [XmlRoot("PersonalityAttributes")]
    public class PersonalityAttributes
    {
        /// <summary>
        /// Same reflective fill, for the 8 personality attributes.
        /// </summary>
        public PersonalityAttributes()
        {
            Type t = this.GetType();
            for (int i = 0; i < t.GetProperties().Length; i++)
            {
                if (t.GetProperties()[i].PropertyType.Name == typeof(ScoutAttribute).Name)
                {
                    t.GetProperties()[i].SetValue(this, new ScoutAttribute(), null);
                }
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
