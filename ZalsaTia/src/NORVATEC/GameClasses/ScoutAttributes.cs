/*
 * Builds a scouting profile for one player position: a signed short weight for each player
 * attribute, plus a ScoutPersonalityAttributes object that holds the personality weights. A
 * constructor picks one profile method from the position it is given. That method fills in the
 * weights and the scale factor valWeight, and reCalculateMax then caches MaxValue and MaxNegValue
 * from them. calcMax and calcMaxNeg find the weights by reflection over the public properties, so
 * only values exposed as properties count, and a weight of zero adds nothing to either total. The
 * setters do not refresh the cached maxima, so reCalculateMax must be called again after any
 * weight is changed later.
 */
using System;
using System.ComponentModel;
using ZalsaTia.GameObjects;

namespace NORVATEC.GameClasses
{
    /// <summary>
    /// Positive weights add to MaxValue and negative weights add to MaxNegValue, each scaled by
    /// valWeight. A profile method gives the weights their meaning, and the constructor runs
    /// exactly one profile method before computing the totals.
    /// </summary>
    public class ScoutAttributes
    {
        /// <summary>
        /// These goalkeeping weights are private, so calcMax and calcMaxNeg reach them only through
        /// the GK-category properties below. Each property is a plain pass-through with no range
        /// check, so any short value, including a negative one, is stored as given.
        /// </summary>
        short _gkHandling, _gkAerialAbility, _gkCmdOfArea, _gkCommunication, _Kicking;
        short _Throwing, _gkEccentricity, _RushingOut, _TendencyToPunch, _Reflexes, _OneOnOnes;


        /// <summary>
        /// CategoryAttribute comes from System.ComponentModel and groups the property under "GK" in
        /// designers that read it, such as PropertyGrid. It has no effect on the totals computed by
        /// reflection.
        /// </summary>
        [CategoryAttribute("GK")]
        public short OneOnOnes
        {
            get { return _OneOnOnes; }
            set { _OneOnOnes = value; }
        }

        [CategoryAttribute("GK")]
        public short Reflexes
        {
            get { return _Reflexes; }
            set { _Reflexes = value; }
        }

        [CategoryAttribute("GK")]
        public short TendencyToPunch
        {
            get { return _TendencyToPunch; }
            set { _TendencyToPunch = value; }
        }

        [CategoryAttribute("GK")]
        public short RushingOut
        {
            get { return _RushingOut; }
            set { _RushingOut = value; }
        }

        /// <summary>
        /// Eccentricity is backed by _gkEccentricity. gkAttributes gives it a negative weight, so
        /// for a goalkeeper it counts toward MaxNegValue rather than MaxValue.
        /// </summary>
        [CategoryAttribute("GK")]
        public short Eccentricity
        {
            get { return _gkEccentricity; }
            set { _gkEccentricity = value; }
        }


        [CategoryAttribute("GK")]
        public short Throwing
        {
            get { return _Throwing; }
            set { _Throwing = value; }
        }

        [CategoryAttribute("GK")]
        public short Kicking
        {
            get { return _Kicking; }
            set { _Kicking = value; }
        }

        [CategoryAttribute("GK")]
        public short Communication
        {
            get { return _gkCommunication; }
            set { _gkCommunication = value; }
        }

        [CategoryAttribute("GK")]
        public short CommandOfArea
        {
            get { return _gkCmdOfArea; }
            set { _gkCmdOfArea = value; }
        }

        [CategoryAttribute("GK")]
        public short AerialAbility
        {
            get { return _gkAerialAbility; }
            set { _gkAerialAbility = value; }
        }

        [CategoryAttribute("GK")]
        public short Handling
        {
            get { return _gkHandling; }
            set { _gkHandling = value; }
        }
        /// <summary>
        /// These outfield weights are public fields, and the profile methods write some of them
        /// directly. Because the matching properties only pass values through, writing the field or
        /// the property has the same effect. The reflection in calcMax still reads the values only
        /// through the properties.
        /// </summary>
        public short _crossing, _dribling, _finishing, _heading, _longShots, _marking, _passing, _penalty, _tackling;
        /// <summary>
        /// FirstTouch reads and writes _firstTouch, which is declared with the other public fields
        /// further down. It has no category, unlike the GK and Mental groups.
        /// </summary>
        public short FirstTouch
        {
            get { return _firstTouch; }
            set { _firstTouch = value; }
        }

        public short Technique
        {
            get { return _technique; }
            set { _technique = value; }
        }

        /// <summary>
        /// Corners is backed by _corner. Most profiles assign it through the field rather than this
        /// property, and the result is the same.
        /// </summary>
        public short Corners
        {
            get { return _corner; }
            set { _corner = value; }
        }

        /// <summary>
        /// Longthrows is backed by _longThrows. gkAttributes never assigns it, so a goalkeeper
        /// keeps the zero that a new object starts with.
        /// </summary>
        public short Longthrows
        {
            get { return _longThrows; }
            set { _longThrows = value; }
        }

        public short Influence
        {
            get { return _influence; }
            set { _influence = value; }
        }

        public short Versatility
        {
            get { return _versatility; }
            set { _versatility = value; }
        }

        /// <summary>
        /// Freekicks stores its value in _setPieces, and the profile methods write _setPieces
        /// directly, so a weight set there appears here.
        /// </summary>
        public short Freekicks
        {
            get { return _setPieces; }
            set { _setPieces = value; }
        }

        public short Tackling
        {
            get { return _tackling; }
            set { _tackling = value; }
        }

        /// <summary>
        /// PenaltyTaking is backed by _penalty. It is set to 5 in most profiles and to 0 in
        /// amAttributes, and gkAttributes leaves it at zero.
        /// </summary>
        public short PenaltyTaking
        {
            get { return _penalty; }
            set { _penalty = value; }
        }

        public short Passing
        {
            get { return _passing; }
            set { _passing = value; }
        }

        public short Marking
        {
            get { return _marking; }
            set { _marking = value; }
        }

        public short LongShots
        {
            get { return _longShots; }
            set { _longShots = value; }
        }

        public short Heading
        {
            get { return _heading; }
            set { _heading = value; }
        }

        public short Finishing
        {
            get { return _finishing; }
            set { _finishing = value; }
        }

        /// <summary>
        /// Dribbling reads and writes the field _dribling, which the profile methods assign
        /// directly.
        /// </summary>
        public short Dribbling
        {
            get { return _dribling; }
            set { _dribling = value; }
        }

        public short Crossing
        {
            get { return _crossing; }
            set { _crossing = value; }
        }

        /// <summary>
        /// The "Mental" category groups this property with the other mental attributes in
        /// designers. Some mental-sounding properties below, such as Consistency and
        /// ImportantMatches, have no category at all.
        /// </summary>
        [CategoryAttribute("Mental")]
        public short Concentration
        {
            get { return _concentration; }
            set { _concentration = value; }
        }

        [CategoryAttribute("Mental")]
        public short Composure
        {
            get { return _composure; }
            set { _composure = value; }
        }

        [CategoryAttribute("Mental")]
        public short Determination
        {
            get { return _determination; }
            set { _determination = value; }
        }


        /// <summary>
        /// NaturalFitness, like several physical properties below, carries no CategoryAttribute.
        /// The reflection sum treats it exactly like the categorised properties.
        /// </summary>
        public short NaturalFitness
        {
            get { return _naturalFitness; }
            set { _naturalFitness = value; }
        }

        /// <summary>
        /// InjuryProness is backed by _injuryProne. Most profiles set it to -5, which at valWeight
        /// 100 adds 500 to MaxNegValue. amAttributes sets it to 0, so there it adds nothing.
        /// </summary>
        public short InjuryProness
        {
            get { return _injuryProne; }
            set { _injuryProne = value; }
        }

        /// <summary>
        /// ImportantMatches is backed by _impMatch.
        /// </summary>
        public short ImportantMatches
        {
            get { return _impMatch; }
            set { _impMatch = value; }
        }

        public short Agility
        {
            get { return _agility; }
            set { _agility = value; }
        }

        [CategoryAttribute("Mental")]
        public short Aggression
        {
            get { return _aggression; }
            set { _aggression = value; }
        }

        public short Consistency
        {
            get { return _consistency; }
            set { _consistency = value; }
        }

        [CategoryAttribute("Mental")]
        public short Bravery
        {
            get { return _bravery; }
            set { _bravery = value; }
        }

        public short Balance
        {
            get { return _balance; }
            set { _balance = value; }
        }

        /// <summary>
        /// Dirtiness is negative in every profile except amAttributes, where it is 0. It is the
        /// largest negative weight in swAttributes, at -25.
        /// </summary>
        public short Dirtiness
        {
            get { return _dirtiness; }
            set { _dirtiness = value; }
        }

        public short Jumping
        {
            get { return _jumping; }
            set { _jumping = value; }
        }

        public short Pace
        {
            get { return _pace; }
            set { _pace = value; }
        }

        /// <summary>
        /// Stamina is backed by the field _stamia.
        /// </summary>
        public short Stamina
        {
            get { return _stamia; }
            set { _stamia = value; }
        }

        public short Strength
        {
            get { return _strength; }
            set { _strength = value; }
        }


        public short Acceleration
        {
            get { return _acceleration; }
            set { _acceleration = value; }
        }

        [CategoryAttribute("Mental")]
        public short Workrate
        {
            get { return _workRate; }
            set { _workRate = value; }
        }

        [CategoryAttribute("Mental")]
        public short Teamwork
        {
            get { return _teamWork; }
            set { _teamWork = value; }
        }

        [CategoryAttribute("Mental")]
        public short Flair
        {
            get { return _flair; }
            set { _flair = value; }
        }

        [CategoryAttribute("Mental")]
        public short Positioning
        {
            get { return _positioning; }
            set { _positioning = value; }
        }

        [CategoryAttribute("Mental")]
        public short Decisions
        {
            get { return _decision; }
            set { _decision = value; }
        }

        [CategoryAttribute("Mental")]
        public short Anticipation
        {
            get { return _anticipation; }
            set { _anticipation = value; }
        }

        [CategoryAttribute("Mental")]
        public short Creativity
        {
            get { return _creativity; }
            set { _creativity = value; }
        }

        [CategoryAttribute("Mental")]
        public short OffTheBall
        {
            get { return _offTheBall; }
            set { _offTheBall = value; }
        }

        /// <summary>
        /// These public fields are the remaining storage behind the outfield, mental and physical
        /// properties above. calcMax and calcMaxNeg enumerate properties, not fields, so these
        /// fields take part in the totals only through a property.
        /// </summary>
        public short _firstTouch, _technique, _leftFoot, _rightFoot;
        public short _corner, _longThrows, _setPieces;
        public short _influence, _versatility, _aggression, _anticipation, _bravery, _composure, _concentration;
        public short _creativity, _decision, _determination, _flair, _offTheBall, _positioning, _teamWork, _workRate;
        public short _acceleration, _agility, _balance, _jumping, _pace, _stamia, _strength;
        public short _naturalFitness, _consistency, _impMatch, _dirtiness, _injuryProne;

        /// <summary>
        /// MaxValue is the cached sum, over positive weights, of valWeight times the weight, plus
        /// Personality.calcMax(). Only reCalculateMax assigns it here, so it goes stale if a weight
        /// changes afterwards.
        /// </summary>
        public double MaxValue;
        /// <summary>
        /// MaxNegValue is kept as a non-negative magnitude. Each negative weight is multiplied by
        /// -valWeight before it is added, and Personality.calcMaxNeg() is added to the result.
        /// </summary>
        public double MaxNegValue;
        /// <summary>
        /// valWeight is a byte, so it ranges from 0 to 255, and it scales every weight in calcMax
        /// and calcMaxNeg. The profile methods set it between 93 and 100 and copy the same value
        /// into Personality.valWeight. It starts at 100 before any profile runs.
        /// </summary>
        public byte valWeight = 100;
        /// <summary>
        /// Personality is created by each constructor before the profile method runs, because the
        /// profile methods write Personality.valWeight and its personality weights.
        /// </summary>
        public ScoutPersonalityAttributes Personality;

        /// <summary>
        /// Builds the profile for a general position, then computes the cached maxima from it.
        /// Personality must exist before the switch, because every profile method dereferences it.
        /// </summary>
        public ScoutAttributes(EnumPlayerGeneralPositions generalPos)
        {
            Personality = new ScoutPersonalityAttributes();
            // Each listed position maps to its own profile method. WM has a separate method,
            // wmAttributes, whose weights match mAttributes.
            switch (generalPos)
            {
                case EnumPlayerGeneralPositions.GK: gkAttributes(); break;
                case EnumPlayerGeneralPositions.SW: swAttributes(); break;
                case EnumPlayerGeneralPositions.CB: cbAttributes(); break;
                case EnumPlayerGeneralPositions.FB: fbAttributes(); break;
                case EnumPlayerGeneralPositions.WB: wbAttributes(); break;
                case EnumPlayerGeneralPositions.DM: dmAttributes(); break;
                case EnumPlayerGeneralPositions.M: mAttributes(); break;
                case EnumPlayerGeneralPositions.AM: amAttributes(); break;
                case EnumPlayerGeneralPositions.WG: wgAttributes(); break;
                case EnumPlayerGeneralPositions.FS: fsAttributes(); break;
                case EnumPlayerGeneralPositions.TS: tsAttributes(); break;
                case EnumPlayerGeneralPositions.WM: wmAttributes(); break;
                // An enum value not listed above falls back to the goalkeeper profile, so the
                // object always leaves the constructor with a profile applied.
                default: gkAttributes(); break;
            }

            // This must run after the profile method, because calcMax and calcMaxNeg read the
            // weights and valWeight that the profile has just set.
            reCalculateMax();
        }

        /// <summary>
        /// Builds a profile from the detailed position enum instead of the general one. Only GK and
        /// SW are mapped to a profile method here.
        /// </summary>
        public ScoutAttributes(EnumPlayerPositions pos)
        {
            Personality = new ScoutPersonalityAttributes();
            switch (pos)
            {

                case EnumPlayerPositions.GK: gkAttributes(); break;
                case EnumPlayerPositions.SW: swAttributes(); break;


            }

            // Computes the cached maxima from whatever weights the switch left in place.
            reCalculateMax();
        }

        /// <summary>
        /// gkAttributes fills in the goalkeeper profile. It does not assign _longShots,
        /// _longThrows, Marking, Passing, PenaltyTaking or Technique, so these stay at the zero
        /// that a new object starts with. Traced through calcMax at valWeight 100, the positive
        /// weights sum to 745, which gives 74500. The negative weights (TendencyToPunch -10,
        /// Eccentricity -20, InjuryProness -5, Dirtiness -5) sum to 40 in magnitude, which gives
        /// 4000 in calcMaxNeg.
        /// </summary>
        void gkAttributes()
        {
            // valWeight and Personality.valWeight are set together so that both halves of MaxValue
            // use the same scale.
            valWeight = 100;
            Personality.valWeight = 100;
            _corner = 0;
            _crossing = 0;
            _dribling = 0;
            _finishing = 0;
            _firstTouch = 0;
            _setPieces = 0;
            _heading = 0;
            // Tackling is set through its property. This is equivalent to writing _tackling
            // directly, as the lines above do for the other fields.
            Tackling = 5;

            // These personality weights are the values used by most profiles. amAttributes is the
            // exception and sets all of them to 0.
            Personality.Adaptability = 5;
            Personality.Ambition = 10;
            Personality.Controversy = -5;
            Personality.Loyalty = 5;
            Personality.Pressure = 5;
            Personality.Professional = 5;
            Personality.Sportsmanship = 5;
            Personality.Temperament = 5;

            AerialAbility = (50);
            // A negative weight is skipped by calcMax and counted by calcMaxNeg. Here that is -20
            // × -100 = 2000 in the negative total.
            Eccentricity = (-20);
            CommandOfArea = (20);
            Communication = (50);
            Handling = (100);
            Kicking = (10);
            OneOnOnes = (50);
            Reflexes = (100);
            RushingOut = (20);
            // TendencyToPunch -10 adds 1000 to calcMaxNeg at valWeight 100.
            TendencyToPunch = (-10);
            Throwing = (10);
            Aggression = (10);
            Anticipation = (5);
            Bravery = (20);
            Composure = (20);
            Concentration = (10);
            Consistency = (10);
            Creativity = (0);
            Decisions = (20);
            Determination = (10);
            Dirtiness = (-5);
            Flair = (0);
            ImportantMatches = (10);
            Influence = (10);
            OffTheBall = (0);
            Positioning = (80);
            Teamwork = (5);
            Workrate = (0);
            Acceleration = (5);
            Agility = (10);
            Balance = (10);
            InjuryProness = (-5);
            Jumping = (80);
            NaturalFitness = (5);
            Pace = (0);
            Stamina = (0);
            Strength = (10);
            Versatility = 0;
        }

        /// <summary>
        /// The sweeper profile uses valWeight 98, so each weight counts 98 times its value. For
        /// example, Positioning 100 adds 9800 to calcMax.
        /// </summary>
        void swAttributes()
        {
            // Compared with cbAttributes, this profile differs only in valWeight (98 against 100)
            // and in a handful of weights: Marking, Passing, Composure, Concentration, Dirtiness,
            // Positioning, Acceleration, Pace and Strength.
            valWeight = 98;
            Personality.valWeight = 98;
            _corner = 0;
            _crossing = 0;
            _dribling = 0;
            _finishing = 0;
            _firstTouch = 20;
            _setPieces = 10;
            _heading = 100;
            _longShots = 10;
            _longThrows = 0;
            Marking = 100;
            Passing = 10;
            PenaltyTaking = 5;
            Tackling = 100;
            Technique = 10;

            Personality.Adaptability = 5;
            Personality.Ambition = 10;
            Personality.Controversy = -5;
            Personality.Loyalty = 5;
            Personality.Pressure = 5;
            Personality.Professional = 5;
            Personality.Sportsmanship = 5;
            Personality.Temperament = 5;

            AerialAbility = (0);
            Eccentricity = (0);
            CommandOfArea = (0);
            Communication = (0);
            Handling = (0);
            Kicking = (0);
            OneOnOnes = (5);
            Reflexes = (5);
            RushingOut = (0);
            TendencyToPunch = (0);
            Throwing = (0);
            Aggression = (20);
            Anticipation = (20);
            Bravery = (40);
            Composure = (40);
            Concentration = (60);
            Consistency = (10);
            Creativity = (10);
            Decisions = (20);
            Determination = (10);
            // At valWeight 98 this weight adds -98 × -25 = 2450 to calcMaxNeg.
            Dirtiness = (-25);
            Flair = (0);
            ImportantMatches = (10);
            Influence = (10);
            OffTheBall = (10);
            Positioning = (100);
            Teamwork = (40);
            Workrate = (20);
            Acceleration = (30);
            Agility = (10);
            Balance = (20);
            InjuryProness = (-5);
            Jumping = (100);
            NaturalFitness = (5);
            Pace = (20);
            Stamina = (10);
            Strength = (80);
            Versatility = (5);
        }

        /// <summary>
        /// The centre-back profile, at valWeight 100. Heading, Tackling and Jumping are at the top
        /// value of 100 used in these profiles.
        /// </summary>
        void cbAttributes()
        {
            valWeight = 100;
            Personality.valWeight = 100;
            _corner = 0;
            _crossing = 0;
            _dribling = 0;
            _finishing = 0;
            _firstTouch = 20;
            _setPieces = 10;
            _heading = 100;
            _longShots = 10;
            _longThrows = 0;
            Marking = 80;
            Passing = 20;
            PenaltyTaking = 5;
            Tackling = 100;
            Technique = 10;

            Personality.Adaptability = 5;
            Personality.Ambition = 10;
            Personality.Controversy = -5;
            Personality.Loyalty = 5;
            Personality.Pressure = 5;
            Personality.Professional = 5;
            Personality.Sportsmanship = 5;
            Personality.Temperament = 5;

            AerialAbility = (0);
            Eccentricity = (0);
            CommandOfArea = (0);
            Communication = (0);
            Handling = (0);
            Kicking = (0);
            OneOnOnes = (5);
            Reflexes = (5);
            RushingOut = (0);
            TendencyToPunch = (0);
            Throwing = (0);
            Aggression = (20);
            Anticipation = (20);
            Bravery = (40);
            Composure = (20);
            Concentration = (40);
            Consistency = (10);
            Creativity = (10);
            Decisions = (20);
            Determination = (10);
            Dirtiness = (-20);
            Flair = (0);
            ImportantMatches = (10);
            Influence = (10);
            OffTheBall = (10);
            Positioning = (80);
            Teamwork = (40);
            Workrate = (20);
            Acceleration = (40);
            Agility = (10);
            Balance = (20);
            InjuryProness = (-5);
            Jumping = (100);
            NaturalFitness = (5);
            Pace = (30);
            Stamina = (10);
            Strength = (60);
            Versatility = (5);
        }

        /// <summary>
        /// The full-back profile sets the mental and physical weights before the personality and GK
        /// weights. No assignment reads another value, so the order does not change the result.
        /// </summary>
        void fbAttributes()
        {
            valWeight = 95;
            Personality.valWeight = 95;
            _corner = 10;
            _crossing = 30;
            _dribling = 20;
            _finishing = 0;
            _firstTouch = 20;
            _setPieces = 10;
            _heading = 60;
            _longShots = 10;
            _longThrows = 10;
            Marking = 60;
            Passing = 30;
            PenaltyTaking = 5;
            Tackling = 100;
            Technique = 20;

            Aggression = (15);
            Anticipation = (80);
            Bravery = (20);
            Composure = (10);
            Concentration = (30);
            Consistency = (10);
            Creativity = (10);
            Decisions = (20);
            Determination = (10);
            Dirtiness = (-10);
            Flair = (5);
            ImportantMatches = (10);
            Influence = (10);
            OffTheBall = (20);
            Positioning = (100);
            Teamwork = (20);
            Workrate = (20);
            Acceleration = (60);
            Agility = (10);
            Balance = (20);
            InjuryProness = (-5);
            Jumping = (60);
            NaturalFitness = (5);
            Pace = (80);
            Stamina = (60);
            Strength = (40);
            Versatility = (5);

            Personality.Adaptability = 5;
            Personality.Ambition = 10;
            Personality.Controversy = -5;
            Personality.Loyalty = 5;
            Personality.Pressure = 5;
            Personality.Professional = 5;
            Personality.Sportsmanship = 5;
            Personality.Temperament = 5;

            AerialAbility = (0);
            Eccentricity = (0);
            CommandOfArea = (0);
            Communication = (0);
            Handling = (0);
            Kicking = (0);
            OneOnOnes = (5);
            Reflexes = (5);
            RushingOut = (0);
            TendencyToPunch = (0);
            Throwing = (0);
        }

        /// <summary>
        /// The wing-back profile uses valWeight 93, the lowest of the profiles. Pace 100
        /// contributes 9300 to calcMax here, against 10000 in a profile weighted at 100.
        /// </summary>
        void wbAttributes()
        {
            valWeight = 93;
            Personality.valWeight = 93;
            _corner = 10;
            _crossing = 60;
            _dribling = 40;
            _finishing = 10;
            _firstTouch = 20;
            _setPieces = 10;
            _heading = 40;
            _longShots = 20;
            _longThrows = 10;
            Marking = 60;
            Passing = 40;
            PenaltyTaking = 5;
            Tackling = 100;
            Technique = 40;

            Aggression = (10);
            Anticipation = (80);
            Bravery = (10);
            Composure = (10);
            Concentration = (20);
            Consistency = (10);
            Creativity = (20);
            Decisions = (20);
            Determination = (10);
            Dirtiness = (-10);
            Flair = (10);
            ImportantMatches = (10);
            Influence = (10);
            OffTheBall = (20);
            Positioning = (100);
            Teamwork = (20);
            Workrate = (40);
            Acceleration = (80);
            Agility = (10);
            Balance = (20);
            InjuryProness = (-5);
            Jumping = (20);
            NaturalFitness = (5);
            Pace = (100);
            Stamina = (80);
            Strength = (40);
            Versatility = (5);

            Personality.Adaptability = 5;
            Personality.Ambition = 10;
            Personality.Controversy = -5;
            Personality.Loyalty = 5;
            Personality.Pressure = 5;
            Personality.Professional = 5;
            Personality.Sportsmanship = 5;
            Personality.Temperament = 5;

            AerialAbility = (0);
            Eccentricity = (0);
            CommandOfArea = (0);
            Communication = (0);
            Handling = (0);
            Kicking = (0);
            OneOnOnes = (5);
            Reflexes = (5);
            RushingOut = (0);
            TendencyToPunch = (0);
            Throwing = (0);
        }

        /// <summary>
        /// The defensive-midfield profile, at valWeight 97. Tackling 100 and Workrate 80 are its
        /// largest weights after Positioning 80.
        /// </summary>
        void dmAttributes()
        {
            valWeight = 97;
            Personality.valWeight = 97;
            _corner = 10;
            _crossing = 30;
            _dribling = 20;
            _finishing = 10;
            _firstTouch = 30;
            _setPieces = 10;
            _heading = 40;
            _longShots = 20;
            _longThrows = 5;
            Marking = 60;
            Passing = 40;
            PenaltyTaking = 5;
            Tackling = 100;
            Technique = 30;

            Aggression = (40);
            Anticipation = (40);
            Bravery = (20);
            Composure = (10);
            Concentration = (20);
            Consistency = (10);
            Creativity = (20);
            Decisions = (20);
            Determination = (10);
            Dirtiness = (-10);
            Flair = (10);
            ImportantMatches = (10);
            Influence = (10);
            OffTheBall = (30);
            Positioning = (80);
            Teamwork = (40);
            Workrate = (80);
            Acceleration = (40);
            Agility = (10);
            Balance = (10);
            InjuryProness = (-5);
            Jumping = (40);
            NaturalFitness = (5);
            Pace = (40);
            Stamina = (60);
            Strength = (40);
            Versatility = (5);

            Personality.Adaptability = 5;
            Personality.Ambition = 10;
            Personality.Controversy = -5;
            Personality.Loyalty = 5;
            Personality.Pressure = 5;
            Personality.Professional = 5;
            Personality.Sportsmanship = 5;
            Personality.Temperament = 5;

            AerialAbility = (0);
            Eccentricity = (0);
            CommandOfArea = (0);
            Communication = (0);
            Handling = (0);
            Kicking = (0);
            OneOnOnes = (5);
            Reflexes = (5);
            RushingOut = (0);
            TendencyToPunch = (0);
            Throwing = (0);
        }

        /// <summary>
        /// The central-midfield profile, at valWeight 96. wmAttributes assigns exactly the same
        /// weights and valWeight, so both positions produce the same maxima.
        /// </summary>
        void mAttributes()
        {
            valWeight = 96;
            Personality.valWeight = 96;
            _corner = 10;
            _crossing = 40;
            _dribling = 50;
            _finishing = 20;
            _firstTouch = 30;
            _setPieces = 10;
            _heading = 30;
            _longShots = 20;
            _longThrows = 5;
            Marking = 40;
            Passing = 70;
            PenaltyTaking = 5;
            Tackling = 60;
            Technique = 50;

            Aggression = (30);
            Anticipation = (40);
            Bravery = (10);
            Composure = (10);
            Concentration = (10);
            Consistency = (10);
            Creativity = (60);
            Decisions = (30);
            Determination = (10);
            Dirtiness = (-5);
            Flair = (10);
            ImportantMatches = (10);
            Influence = (10);
            OffTheBall = (40);
            Positioning = (40);
            Teamwork = (50);
            Workrate = (50);
            Acceleration = (50);
            Agility = (10);
            Balance = (10);
            InjuryProness = (-5);
            Jumping = (40);
            NaturalFitness = (5);
            Pace = (40);
            Stamina = (60);
            Strength = (30);
            Versatility = (5);

            Personality.Adaptability = 5;
            Personality.Ambition = 10;
            Personality.Controversy = -5;
            Personality.Loyalty = 5;
            Personality.Pressure = 5;
            Personality.Professional = 5;
            Personality.Sportsmanship = 5;
            Personality.Temperament = 5;

            AerialAbility = (0);
            Eccentricity = (0);
            CommandOfArea = (0);
            Communication = (0);
            Handling = (0);
            Kicking = (0);
            OneOnOnes = (5);
            Reflexes = (5);
            RushingOut = (0);
            TendencyToPunch = (0);
            Throwing = (0);
        }

        /// <summary>
        /// Every value in this profile matches mAttributes, including valWeight 96.
        /// </summary>
        void wmAttributes()
        {
            valWeight = 96;
            Personality.valWeight = 96;
            _corner = 10;
            _crossing = 40;
            _dribling = 50;
            _finishing = 20;
            _firstTouch = 30;
            _setPieces = 10;
            _heading = 30;
            _longShots = 20;
            _longThrows = 5;
            Marking = 40;
            Passing = 70;
            PenaltyTaking = 5;
            Tackling = 60;
            Technique = 50;

            Aggression = (30);
            Anticipation = (40);
            Bravery = (10);
            Composure = (10);
            Concentration = (10);
            Consistency = (10);
            Creativity = (60);
            Decisions = (30);
            Determination = (10);
            Dirtiness = (-5);
            Flair = (10);
            ImportantMatches = (10);
            Influence = (10);
            OffTheBall = (40);
            Positioning = (40);
            Teamwork = (50);
            Workrate = (50);
            Acceleration = (50);
            Agility = (10);
            Balance = (10);
            InjuryProness = (-5);
            Jumping = (40);
            NaturalFitness = (5);
            Pace = (40);
            Stamina = (60);
            Strength = (30);
            Versatility = (5);

            Personality.Adaptability = 5;
            Personality.Ambition = 10;
            Personality.Controversy = -5;
            Personality.Loyalty = 5;
            Personality.Pressure = 5;
            Personality.Professional = 5;
            Personality.Sportsmanship = 5;
            Personality.Temperament = 5;

            AerialAbility = (0);
            Eccentricity = (0);
            CommandOfArea = (0);
            Communication = (0);
            Handling = (0);
            Kicking = (0);
            OneOnOnes = (5);
            Reflexes = (5);
            RushingOut = (0);
            TendencyToPunch = (0);
            Throwing = (0);
        }

        /// <summary>
        /// The attacking-midfield profile. It contains no negative weight, and every personality
        /// and GK weight is 0, so calcMaxNeg() returns 0 for this profile. MaxNegValue then equals
        /// whatever Personality.calcMaxNeg() returns.
        /// </summary>
        void amAttributes()
        {
            valWeight = 100;
            Personality.valWeight = 100;
            _corner = 0;
            _crossing = 10;
            _dribling = 60;
            _finishing = 40;
            _firstTouch = 30;
            _setPieces = 0;
            _heading = 10;
            _longShots = 0;
            _longThrows = 0;
            Marking = 0;
            Passing = 100;
            PenaltyTaking = 0;
            Tackling = 20;
            Technique = 80;

            Aggression = (0);
            Anticipation = (40);
            Bravery = (0);
            Composure = (40);
            Concentration = (10);
            Consistency = (0);
            Creativity = (100);
            Decisions = (40);
            Determination = (0);
            Dirtiness = (0);
            Flair = (0);
            ImportantMatches = (0);
            Influence = (10);
            OffTheBall = (60);
            Positioning = (20);
            Teamwork = (40);
            Workrate = (40);
            Acceleration = (80);
            Agility = (20);
            Balance = (20);
            InjuryProness = (0);
            Jumping = (0);
            NaturalFitness = (0);
            Pace = (80);
            Stamina = (60);
            Strength = (20);
            Versatility = (0);

            // Unlike the other profiles, this one zeroes all personality weights, including
            // Controversy, which the others set to -5.
            Personality.Adaptability = 0;
            Personality.Ambition = 0;
            Personality.Controversy = 0;
            Personality.Loyalty = 0;
            Personality.Pressure = 0;
            Personality.Professional = 0;
            Personality.Sportsmanship = 0;
            Personality.Temperament = 0;

            AerialAbility = (0);
            Eccentricity = (0);
            CommandOfArea = (0);
            Communication = (0);
            Handling = (0);
            Kicking = (0);
            OneOnOnes = (0);
            Reflexes = (0);
            RushingOut = (0);
            TendencyToPunch = (0);
            Throwing = (0);
        }

        /// <summary>
        /// The winger profile, at valWeight 95. Crossing, Dribbling and Pace are its weights of
        /// 100.
        /// </summary>
        void wgAttributes()
        {
            valWeight = 95;
            Personality.valWeight = 95;
            _corner = 10;
            _crossing = 100;
            _dribling = 100;
            _finishing = 60;
            _firstTouch = 30;
            _setPieces = 10;
            _heading = 20;
            _longShots = 20;
            _longThrows = 5;
            Marking = 10;
            Passing = 60;
            PenaltyTaking = 5;
            Tackling = 10;
            Technique = 80;

            Aggression = (10);
            Anticipation = (20);
            Bravery = (10);
            Composure = (10);
            Concentration = (10);
            Consistency = (10);
            Creativity = (60);
            Decisions = (20);
            Determination = (10);
            Dirtiness = (-5);
            Flair = (10);
            ImportantMatches = (20);
            Influence = (10);
            OffTheBall = (60);
            Positioning = (20);
            Teamwork = (30);
            Workrate = (30);
            Acceleration = (80);
            Agility = (20);
            Balance = (10);
            InjuryProness = (-5);
            Jumping = (20);
            NaturalFitness = (5);
            Pace = (100);
            Stamina = (60);
            Strength = (20);
            Versatility = (5);

            Personality.Adaptability = 5;
            Personality.Ambition = 10;
            Personality.Controversy = -5;
            Personality.Loyalty = 5;
            Personality.Pressure = 5;
            Personality.Professional = 5;
            Personality.Sportsmanship = 5;
            Personality.Temperament = 5;

            AerialAbility = (0);
            Eccentricity = (0);
            CommandOfArea = (0);
            Communication = (0);
            Handling = (0);
            Kicking = (0);
            OneOnOnes = (5);
            Reflexes = (5);
            RushingOut = (0);
            TendencyToPunch = (0);
            Throwing = (0);
        }

        /// <summary>
        /// The forward profile assigns the same weights as tsAttributes, but at valWeight 97
        /// instead of 100. Its attribute totals are therefore 97/100 of the tsAttributes totals.
        /// </summary>
        void fsAttributes()
        {
            valWeight = 97;
            Personality.valWeight = 97;
            _corner = 10;
            _crossing = 10;
            _dribling = 80;
            _finishing = 100;
            _firstTouch = 40;
            _setPieces = 10;
            _heading = 40;
            _longShots = 20;
            _longThrows = 0;
            Marking = 0;
            Passing = 40;
            PenaltyTaking = 5;
            Tackling = 0;
            Technique = 80;

            Aggression = (10);
            Anticipation = (10);
            Bravery = (10);
            Composure = (10);
            Concentration = (10);
            Consistency = (10);
            Creativity = (40);
            Decisions = (10);
            Determination = (10);
            Dirtiness = (-5);
            Flair = (10);
            ImportantMatches = (10);
            Influence = (10);
            OffTheBall = (80);
            Positioning = (10);
            Teamwork = (10);
            Workrate = (10);
            Acceleration = (100);
            Agility = (40);
            Balance = (10);
            InjuryProness = (-5);
            Jumping = (20);
            NaturalFitness = (5);
            Pace = (100);
            Stamina = (40);
            Strength = (20);
            Versatility = (5);

            Personality.Adaptability = 5;
            Personality.Ambition = 10;
            Personality.Controversy = -5;
            Personality.Loyalty = 5;
            Personality.Pressure = 5;
            Personality.Professional = 5;
            Personality.Sportsmanship = 5;
            Personality.Temperament = 5;

            AerialAbility = (0);
            Eccentricity = (0);
            CommandOfArea = (0);
            Communication = (0);
            Handling = (0);
            Kicking = (0);
            OneOnOnes = (5);
            Reflexes = (5);
            RushingOut = (0);
            TendencyToPunch = (0);
            Throwing = (0);
        }

        /// <summary>
        /// The weights here match fsAttributes. Only valWeight 100 separates the two profiles.
        /// </summary>
        void tsAttributes()
        {
            valWeight = 100;
            Personality.valWeight = 100;
            _corner = 10;
            _crossing = 10;
            _dribling = 80;
            _finishing = 100;
            _firstTouch = 40;
            _setPieces = 10;
            _heading = 40;
            _longShots = 20;
            _longThrows = 0;
            Marking = 0;
            Passing = 40;
            PenaltyTaking = 5;
            Tackling = 0;
            Technique = 80;

            Aggression = (10);
            Anticipation = (10);
            Bravery = (10);
            Composure = (10);
            Concentration = (10);
            Consistency = (10);
            Creativity = (40);
            Decisions = (10);
            Determination = (10);
            Dirtiness = (-5);
            Flair = (10);
            ImportantMatches = (10);
            Influence = (10);
            OffTheBall = (80);
            Positioning = (10);
            Teamwork = (10);
            Workrate = (10);
            Acceleration = (100);
            Agility = (40);
            Balance = (10);
            InjuryProness = (-5);
            Jumping = (20);
            NaturalFitness = (5);
            Pace = (100);
            Stamina = (40);
            Strength = (20);
            Versatility = (5);

            Personality.Adaptability = 5;
            Personality.Ambition = 10;
            Personality.Controversy = -5;
            Personality.Loyalty = 5;
            Personality.Pressure = 5;
            Personality.Professional = 5;
            Personality.Sportsmanship = 5;
            Personality.Temperament = 5;

            AerialAbility = (0);
            Eccentricity = (0);
            CommandOfArea = (0);
            Communication = (0);
            Handling = (0);
            Kicking = (0);
            OneOnOnes = (5);
            Reflexes = (5);
            RushingOut = (0);
            TendencyToPunch = (0);
            Throwing = (0);
        }

        /// <summary>
        /// Recomputes both cached totals from the current weights. Call it after changing any
        /// weight or valWeight, because the setters do not do so.
        /// </summary>
        public void reCalculateMax()
        {
            // The attribute part and the personality part are added together. For a goalkeeper the
            // attribute part is 74500, to which Personality.calcMax() is added.
            MaxValue = calcMax() + Personality.calcMax();
            // Both parts are non-negative magnitudes, so their sum is as well.
            MaxNegValue = calcMaxNeg() + Personality.calcMaxNeg();
        }

        /// <summary>
        /// Sums valWeight × weight over every public property whose current value is positive, and
        /// returns the result as a double.
        /// </summary>
        public double calcMax()
        {
            double tmp = 0;
            // GetType returns the runtime type, so properties declared by a derived class are
            // enumerated as well.
            Type tmpType = this.GetType();
            // GetProperties() with no arguments returns public properties only. The public fields,
            // such as MaxValue, valWeight and Personality, are not included.
            foreach (System.Reflection.PropertyInfo myPropInfo in tmpType.GetProperties()) //enumerate all props of this.
            {
                short checkInt;
                // GetValue returns a boxed object, and the cast unboxes it. This only succeeds
                // when the property type is exactly short, so every public property of the type
                // must be short.
                checkInt = (short)myPropInfo.GetValue(this, null); //get the value

                // Zero and negative weights are skipped here. Negative weights are counted
                // separately by calcMaxNeg.
                if (checkInt > 0)
                {
                    // The byte and the short are multiplied as int and then added to the double.
                    // For example, Reflexes 100 at valWeight 100 adds 10000.
                    tmp += (valWeight * checkInt);
                }
            }

            return tmp;
        }

        /// <summary>
        /// This mirrors calcMax, but sums only the negative weights, returning their magnitude so
        /// that the result is zero or greater.
        /// </summary>
        public double calcMaxNeg()
        {
            double tmp = 0;
            Type tmpType = this.GetType();
            foreach (System.Reflection.PropertyInfo myPropInfo in tmpType.GetProperties()) //enumerate all props of this.
            {
                short checkInt;
                checkInt = (short)myPropInfo.GetValue(this, null); //get the value

                // Positive and zero weights are ignored here, so a profile with no negative weight
                // returns 0.
                if (checkInt < 0)
                {
                    // Negating valWeight makes each term positive. For example, Dirtiness -5 at
                    // valWeight 95 gives -95 × -5 = 475.
                    tmp += (-valWeight * checkInt);
                }
            }

            // The result is a non-negative magnitude, which reCalculateMax adds to the personality
            // part to form MaxNegValue.
            return tmp;
        }
    }
}
