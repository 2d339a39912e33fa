/*
 * Builds a detached snapshot of a Player: the constructor reads every value once from the live
 * object and stores it in plain StaticObjects containers. After construction the snapshot no
 * longer follows the Player, so later edits on either side do not reach the other. The eight
 * containers are created first, then CA, PA and Age are copied, then each group member by member.
 * Each copied value is exactly what the matching Player getter returns at that moment, so any
 * conversion done in those getters is already applied in the snapshot. A member that is added to a
 * container type is not copied until a matching line is added here.
 */
using ZalsaTia.StaticObjects;

namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// Disconnected and readonly Player class
    /// </summary>
    public class PlayerStatic
    {
        /// <summary>
        /// player must be non-null; every property read against it happens in this constructor, and
        /// none happens afterwards.
        /// </summary>
        public PlayerStatic(Player player)
        {
            // The containers have to exist before the copying below, since each later line assigns
            // into one of their members; if one is skipped, the first assignment into it throws.
            Positions = new StaticObjects.Positions();
            NewPositions = new StaticObjects.NewPositions();
            GoalKeeperAttributes = new StaticObjects.GoalKeeperAttributes();
            HiddenAttributes = new StaticObjects.HiddenAttributes();
            MentalAttributes = new StaticObjects.MentalAttributes();
            PersonalityAttributes = new StaticObjects.PersonalityAttributes();
            PhysicalAttributes = new StaticObjects.PhysicalAttributes();
            TechnicalAttributes = new StaticObjects.TechnicalAttributes();

            // CA and PA are kept as short and Age as int, the same types the properties below
            // declare.
            CA = player.CA;
            PA = player.PA;
            Age = player.Age;

            // Copies 12 position values; player.Positions is evaluated again on each line rather
            // than held in a local.
            Positions.Attacker = player.Positions.Attacker;
            Positions.AttackingMidfielder = player.Positions.AttackingMidfielder;
            Positions.Centre = player.Positions.Centre;
            Positions.Defender = player.Positions.Defender;
            Positions.DefensiveMidfielder = player.Positions.DefensiveMidfielder;
            Positions.FreeRole = player.Positions.FreeRole;
            Positions.Goalkeeper = player.Positions.Goalkeeper;
            Positions.Left = player.Positions.Left;
            Positions.Midfielder = player.Positions.Midfielder;
            Positions.Right = player.Positions.Right;
            Positions.Sweeper = player.Positions.Sweeper;
            Positions.WingBack = player.Positions.WingBack;

            // Copies the 13 values of the finer-grained NewPositions group, separate from the
            // Positions copy above.
            NewPositions.AttackerCentral = player.NewPositions.AttackerCentral;
            NewPositions.AttackingMidCentral = player.NewPositions.AttackingMidCentral;
            NewPositions.AttackingMidLeft = player.NewPositions.AttackingMidLeft;
            NewPositions.AttackingMidRight = player.NewPositions.AttackingMidRight;
            NewPositions.DefenderCentral = player.NewPositions.DefenderCentral;
            NewPositions.DefenderLeft = player.NewPositions.DefenderLeft;
            NewPositions.DefenderRight = player.NewPositions.DefenderRight;
            NewPositions.DefensiveMidfielderCentral = player.NewPositions.DefensiveMidfielderCentral;
            NewPositions.MidfielderCentral = player.NewPositions.MidfielderCentral;
            NewPositions.MidfielderLeft = player.NewPositions.MidfielderLeft;
            NewPositions.MidfielderRight = player.NewPositions.MidfielderRight;
            NewPositions.WingBackLeft = player.NewPositions.WingBackLeft;
            NewPositions.WingBackRight = player.NewPositions.WingBackRight;

            // Copies the 11 goalkeeper values.
            GoalKeeperAttributes.AerialAbility = player.GoalKeeperAttributes.AerialAbility;
            GoalKeeperAttributes.CommandOfArea = player.GoalKeeperAttributes.CommandOfArea;
            GoalKeeperAttributes.Communication = player.GoalKeeperAttributes.Communication;
            GoalKeeperAttributes.Eccentricity = player.GoalKeeperAttributes.Eccentricity;
            GoalKeeperAttributes.Handling = player.GoalKeeperAttributes.Handling;
            GoalKeeperAttributes.Kicking = player.GoalKeeperAttributes.Kicking;
            GoalKeeperAttributes.OneOnOnes = player.GoalKeeperAttributes.OneOnOnes;
            GoalKeeperAttributes.Reflexes = player.GoalKeeperAttributes.Reflexes;
            GoalKeeperAttributes.RushingOut = player.GoalKeeperAttributes.RushingOut;
            GoalKeeperAttributes.TendencyToPunch = player.GoalKeeperAttributes.TendencyToPunch;
            GoalKeeperAttributes.Throwing = player.GoalKeeperAttributes.Throwing;

            // Copies 14 technical values as returned by the Player's getters.
            TechnicalAttributes.Corners = player.TechnicalAttributes.Corners;
            TechnicalAttributes.Crossing = player.TechnicalAttributes.Crossing;
            TechnicalAttributes.Dribbling = player.TechnicalAttributes.Dribbling;
            TechnicalAttributes.Finishing = player.TechnicalAttributes.Finishing;
            TechnicalAttributes.FirstTouch = player.TechnicalAttributes.FirstTouch;
            TechnicalAttributes.Freekicks = player.TechnicalAttributes.Freekicks;
            TechnicalAttributes.Heading = player.TechnicalAttributes.Heading;
            TechnicalAttributes.LongShots = player.TechnicalAttributes.LongShots;
            TechnicalAttributes.Longthrows = player.TechnicalAttributes.Longthrows;
            TechnicalAttributes.Marking = player.TechnicalAttributes.Marking;
            TechnicalAttributes.Passing = player.TechnicalAttributes.Passing;
            TechnicalAttributes.PenaltyTaking = player.TechnicalAttributes.PenaltyTaking;
            TechnicalAttributes.Tackling = player.TechnicalAttributes.Tackling;
            TechnicalAttributes.Technique = player.TechnicalAttributes.Technique;

            // Copies 5 hidden values.
            HiddenAttributes.Consistency = player.HiddenAttributes.Consistency;
            HiddenAttributes.Dirtiness = player.HiddenAttributes.Dirtiness;
            HiddenAttributes.ImportantMatches = player.HiddenAttributes.ImportantMatches;
            HiddenAttributes.InjuryProness = player.HiddenAttributes.InjuryProness;
            HiddenAttributes.Versatility = player.HiddenAttributes.Versatility;

            // Copies 14 mental values.
            MentalAttributes.Aggression = player.MentalAttributes.Aggression;
            MentalAttributes.Anticipation = player.MentalAttributes.Anticipation;
            MentalAttributes.Bravery = player.MentalAttributes.Bravery;
            MentalAttributes.Composure = player.MentalAttributes.Composure;
            MentalAttributes.Concentration = player.MentalAttributes.Concentration;
            MentalAttributes.Creativity = player.MentalAttributes.Creativity;
            MentalAttributes.Decisions = player.MentalAttributes.Decisions;
            MentalAttributes.Determination = player.MentalAttributes.Determination;
            MentalAttributes.Flair = player.MentalAttributes.Flair;
            MentalAttributes.Influence = player.MentalAttributes.Influence;
            MentalAttributes.OffTheBall = player.MentalAttributes.OffTheBall;
            MentalAttributes.Positioning = player.MentalAttributes.Positioning;
            MentalAttributes.Teamwork = player.MentalAttributes.Teamwork;
            MentalAttributes.Workrate = player.MentalAttributes.Workrate;

            // Copies 10 physical values, including LeftFoot and RightFoot.
            PhysicalAttributes.Acceleration = player.PhysicalAttributes.Acceleration;
            PhysicalAttributes.Agility = player.PhysicalAttributes.Agility;
            PhysicalAttributes.Balance = player.PhysicalAttributes.Balance;
            PhysicalAttributes.Jumping = player.PhysicalAttributes.Jumping;
            PhysicalAttributes.LeftFoot = player.PhysicalAttributes.LeftFoot;
            PhysicalAttributes.NaturalFitness = player.PhysicalAttributes.NaturalFitness;
            PhysicalAttributes.Pace = player.PhysicalAttributes.Pace;
            PhysicalAttributes.RightFoot = player.PhysicalAttributes.RightFoot;
            PhysicalAttributes.Stamina = player.PhysicalAttributes.Stamina;
            PhysicalAttributes.Strength = player.PhysicalAttributes.Strength;

            // Copies 8 personality values, the last group filled.
            PersonalityAttributes.Adaptability = player.PersonalityAttributes.Adaptability;
            PersonalityAttributes.Ambition = player.PersonalityAttributes.Ambition;
            PersonalityAttributes.Controversy = player.PersonalityAttributes.Controversy;
            PersonalityAttributes.Loyalty = player.PersonalityAttributes.Loyalty;
            PersonalityAttributes.Pressure = player.PersonalityAttributes.Pressure;
            PersonalityAttributes.Professional = player.PersonalityAttributes.Professional;
            PersonalityAttributes.Sportsmanship = player.PersonalityAttributes.Sportsmanship;
            PersonalityAttributes.Temperament = player.PersonalityAttributes.Temperament;
        }

        /// <summary>
        /// Set once in the constructor from the live Player, and not updated afterwards.
        /// </summary>
        public short CA { get; set; }

        public short PA { get; set; }

        public int Age { get; set; }

        /// <summary>
        /// The group setters are public, so a caller can swap in a whole new container after
        /// construction, replacing the copied values.
        /// </summary>
        public StaticObjects.GoalKeeperAttributes GoalKeeperAttributes { get; set; }

        public StaticObjects.MentalAttributes MentalAttributes { get; set; }

        public StaticObjects.PhysicalAttributes PhysicalAttributes { get; set; }

        public StaticObjects.HiddenAttributes HiddenAttributes { get; set; }

        public StaticObjects.TechnicalAttributes TechnicalAttributes { get; set; }

        public StaticObjects.PersonalityAttributes PersonalityAttributes { get; set; }

        /// <summary>
        /// Positions and NewPositions are separate objects filled independently, so they are not
        /// kept in step with each other.
        /// </summary>
        public StaticObjects.Positions Positions { get; set; }

        public StaticObjects.NewPositions NewPositions { get; set; }
    }
}
