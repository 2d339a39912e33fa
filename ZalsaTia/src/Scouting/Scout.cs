/*
 * Rates players against weighted position profiles, and loads and saves those profiles. A shared
 * static list of GeneralPosition weight sets is filled by InitScout from the configured ratings
 * file, the default file or built-in values, and the lookup methods call InitScout themselves
 * while the list is still null. CalculateGeneralRating runs every attribute of a PlayerStatic
 * through auxCalc to build current and potential point totals, divides them by the set's
 * SumPositiveValues and clamps the result to 0–99.99. GetBestRatings keeps the top-scoring sets,
 * and the positional lookup maps a specific position to a general set and scales the rating by the
 * player's suitability value. Saving and loading go through the XML methods, and a save also
 * updates the configured ratings path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalsaTia.GameObjects;
using System.IO;
using ZalsaTia.Settings;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows;
using System.Xml.Serialization;

namespace ZalsaTia.Scouting
{
    /// <summary>
    /// All members are static, so GeneralPositions and the weight sets in it are shared by every
    /// caller in the process.
    /// </summary>
    [Serializable]
    public static class Scout
    {
        /// <summary>
        /// Null until InitScout or a rating lookup fills it. The lookups append to this shared list,
        /// and the save methods write it as it stands.
        /// </summary>
        public static List<GeneralPosition> GeneralPositions;
        /// <summary>
        /// Both the parameterless save and the parameterless load use this path when RatingsPath is
        /// empty or null. The save methods compare a path to this exact string to decide what to
        /// store in RatingsPath, so another spelling of the same file is stored as an explicit
        /// path.
        /// </summary>
        private static readonly string defaultPath = AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar + "Ratings" + Path.DirectorySeparatorChar + "NORVATEC.xml";


        /// <summary>
        /// Fraction of the PA−CA gap added to ability-dependent attributes when potential is worked
        /// out. A gap of 30 becomes a boost of 9 in CalculateGeneralRating, before any age cut, and
        /// 45 in CalculateGeneralRatingOLD, which also multiplies by 5.
        /// </summary>
        private static double AbilityImportance = 0.3;
        /// <summary>
        /// Share of a general rating that depends on the position suitability value in
        /// CalculatePositionalRating. The other 0.48 is kept whatever that value is.
        /// </summary>
        private static double PositionImportance = 0.52;


        /// <summary>
        /// Writes the whole shared list as XML to path and returns true on success. Any exception
        /// is shown in a message box and returns false, with RatingsPath left unchanged. This
        /// includes a null GeneralPositions before InitScout has run.
        /// </summary>
        public static bool saveScoutSettingsXML(string path)
        {
            try
            {
                //Create Directory if it does not exist
                Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar + "Ratings");
                
                // calculateMaxs runs on every set first, so each set is written as calculateMaxs
                // leaves it, including sets added or edited since the last load.
                foreach (GeneralPosition pos in GeneralPositions)
                {
                    pos.calculateMaxs();
                }

                XmlSerializer serializer = new XmlSerializer(typeof(List<GeneralPosition>));
                // StreamWriter creates or overwrites the file at path. Only the Ratings folder is
                // created above, so a path inside any other missing folder throws and ends in the
                // catch below.
                TextWriter writer = new StreamWriter(path);
                serializer.Serialize(writer, GeneralPositions);
                writer.Close();                       
 
                // A save to exactly defaultPath stores an empty RatingsPath, which InitScout and
                // the parameterless load and save treat as the default file. Any other path
                // becomes the configured path.
                if (path != defaultPath) NORVATECSettings.Config.RatingsPath = path; else NORVATECSettings.Config.RatingsPath = "";

                return true;
            }
            catch (Exception e)
            {
                // The caller learns only true or false. The message and source of the exception go
                // straight to the user in a message box.
                MessageBox.Show(e.Message, e.Source);
                return false;
            }
        }

        /// <summary>
        /// Public save entry point. Every save through it, including the parameterless one, writes
        /// XML.
        /// </summary>
        public static bool saveScoutSettings(string path)
        {
            return saveScoutSettingsXML(path);
            
        }

        /// <summary>
        /// Writes the same list in BinaryFormatter format, which only loadScoutSettingsOLD reads
        /// back; the XML loaders cannot parse it. Directory creation, calculateMaxs, RatingsPath
        /// handling and error reporting match the XML writer.
        /// </summary>
        public static bool saveScoutSettingsOLD(string path)
        {
            try
            {
                //Create Directory if it does not exist
                Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar + "Ratings");
                
                foreach (GeneralPosition pos in GeneralPositions)
                {
                    pos.calculateMaxs();
                }
                
                Stream stream = File.Open(path, FileMode.OpenOrCreate);
                BinaryFormatter bformatter = new BinaryFormatter();
                bformatter.Serialize(stream, GeneralPositions);
                stream.Close();

                if (path != defaultPath) NORVATECSettings.Config.RatingsPath = path; else NORVATECSettings.Config.RatingsPath = "";

                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, e.Source);
                return false;
            }
        }

        public static bool saveScoutSettings()
        {
            // Empty and null RatingsPath both mean the default file. Otherwise the configured path
            // is written, and saveScoutSettingsXML stores that same path again.
            if (NORVATECSettings.Config.RatingsPath == "" || NORVATECSettings.Config.RatingsPath == null)
            {
                //setup default
                return saveScoutSettings(defaultPath);
            }
            return saveScoutSettings(NORVATECSettings.Config.RatingsPath);

        }

        /// <summary>
        /// Reads a list of weight sets from XML at path into GeneralPositions. It returns false
        /// after a message box if the file is missing, unreadable or not a valid serialized list.
        /// </summary>
        public static bool loadScoutSettingsXML(string path)
        {
            try
            {
                using (TextReader reader = new StreamReader(path))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(List<GeneralPosition>));
                    // The loaded list replaces GeneralPositions outright rather than merging with
                    // it. Sets that lookups or the defaults appended since the last load are
                    // dropped. If reading or deserializing throws, this assignment never happens
                    // and the old list stays.
                    GeneralPositions = (List<GeneralPosition>)serializer.Deserialize(reader);
                    reader.Close();
                }
                // Every loaded set goes through calculateMaxs before any rating reads
                // SumPositiveValues, because CalculateGeneralRating does not call calculateMaxs
                // itself.
                foreach (GeneralPosition pos in GeneralPositions)
                {
                    pos.calculateMaxs();
                }
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, e.Source);
                return false;
            }
        }

        /// <summary>
        /// Public load entry point. It reads XML and, unlike a save, leaves RatingsPath untouched.
        /// </summary>
        public static bool loadScoutSettings(string path)
        {
            return loadScoutSettingsXML(path);
        }

        /// <summary>
        /// Reads the BinaryFormatter format written by saveScoutSettingsOLD. Apart from the format
        /// it behaves like loadScoutSettingsXML, including replacing the whole list and running
        /// calculateMaxs on every set.
        /// </summary>
        public static bool loadScoutSettingsOLD(string path)
        {
            try
            {
                using (Stream stream = File.Open(path, FileMode.Open))
                {
                    BinaryFormatter bformatter = new BinaryFormatter();
                    GeneralPositions = (List<GeneralPosition>)bformatter.Deserialize(stream);
                    stream.Close();
                }
                foreach (GeneralPosition pos in GeneralPositions)
                {
                    pos.calculateMaxs();
                }
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, e.Source);
                return false;
            }
        }

        /// <summary>
        /// Empty and null RatingsPath both send the load to defaultPath. A failed load shows a
        /// message box and returns false, and the list is left as it was.
        /// </summary>
        public static bool loadScoutSettings()
        {
            if (NORVATECSettings.Config.RatingsPath == "" || NORVATECSettings.Config.RatingsPath == null)
            {
                //setup default
                return loadScoutSettings(defaultPath);
            }
            return loadScoutSettings(NORVATECSettings.Config.RatingsPath);
        }

        //MUST be call once or runtime error.
        public static void InitScout()
        {

            // A new empty list is created first because loadDefaultGeneralSettings appends its
            // built-in sets to GeneralPositions, while a successful file load swaps in the loaded
            // list instead. Calling this again throws away the current list, including sets added
            // by lookups and not yet saved. The lookups call it themselves while GeneralPositions
            // is null.
            GeneralPositions = new System.Collections.Generic.List<GeneralPosition>();
            //load Settings.

            string settingsPath = NORVATECSettings.Config.RatingsPath;
            // Empty or null RatingsPath goes straight to the defaults, and those still try the
            // default file before the built-in sets.
            if (settingsPath == "" || settingsPath == null)
            {
                //setup default
                loadDefaultGeneralSettings();
                
            }
            else
            {
                // A configured path whose file no longer exists or fails to load falls back to the
                // defaults.
                try { if (!File.Exists(settingsPath) || !loadScoutSettings(settingsPath)) loadDefaultGeneralSettings(); }
                catch (Exception)
                {
                    //setup default
                    loadDefaultGeneralSettings();
                }
            }
        }

        /// <summary>
        /// Prefers the default file if one exists and loads; otherwise builds the built-in sets.
        /// These are appended to GeneralPositions, so the list must already exist. A second call
        /// repeats every position, and lookups then use the first match.
        /// </summary>
        public static void loadDefaultGeneralSettings()
        {
            //Lets see if a default exists
            if (!File.Exists(defaultPath) || !loadScoutSettings(defaultPath))
            {

            // Only the GK set gets explicit weights here; its Technical, Hidden and Personality
            // groups stay as the parameterless constructor leaves them. In CalculateGeneralRating,
            // weights of zero or below add nothing, because auxCalc skips any weight that is not
            // positive. Eccentricity's -20 therefore has no effect there, while
            // CalculateGeneralRatingOLD does count the negative product it gives.
            GeneralPosition GK = new GeneralPosition();
            GK.Position = EnumPlayerGeneralPositions.GK;
            GK.GoalKeeperAttributes.AerialAbility.Value = 40;
            GK.GoalKeeperAttributes.CommandOfArea.Value = 40;
            GK.GoalKeeperAttributes.Communication.Value = 60;
            GK.GoalKeeperAttributes.Eccentricity.Value = -20;
            GK.GoalKeeperAttributes.Handling.Value = 100;
            GK.GoalKeeperAttributes.Kicking.Value = 0;
            GK.GoalKeeperAttributes.OneOnOnes.Value = 40;
            GK.GoalKeeperAttributes.Reflexes.Value = 100;
            GK.GoalKeeperAttributes.RushingOut.Value = 0;
            GK.GoalKeeperAttributes.TendencyToPunch.Value = 0;
            GK.GoalKeeperAttributes.Throwing.Value = 0;

            GK.MentalAttributes.Aggression.Value = 0;
                // AbilityDependent = false removes the PA−CA boost, so the attribute's potential
                // contribution equals its current one. Of the four attributes flagged in this set,
                // only NaturalFitness has a positive weight (10), so it is the only one whose
                // result the flag changes.
                GK.MentalAttributes.Aggression.AbilityDependent = false;
            GK.MentalAttributes.Anticipation.Value = 10;
            GK.MentalAttributes.Bravery.Value = 40;
            GK.MentalAttributes.Composure.Value = 10;
            GK.MentalAttributes.Concentration.Value = 40;
            GK.MentalAttributes.Creativity.Value = 0;
                GK.MentalAttributes.Decisions.Value = 20;
            GK.MentalAttributes.Determination.Value = 0;
                GK.MentalAttributes.Determination.AbilityDependent = false;
            GK.MentalAttributes.Flair.Value = 0;
                GK.MentalAttributes.Flair.AbilityDependent = false;
            GK.MentalAttributes.Influence.Value = 20;
            GK.MentalAttributes.OffTheBall.Value = 0;
            GK.MentalAttributes.Positioning.Value = 80;
            GK.MentalAttributes.Teamwork.Value = 20;
            GK.MentalAttributes.Workrate.Value = 0;

                // Physical weights stress Jumping (60) and Agility (40). Pace, Stamina and both
                // feet are weighted 0 and drop out of the new calculation entirely.
                GK.PhysicalAttributes.Acceleration.Value = 20;
                    GK.PhysicalAttributes.Agility.Value = 40;
                    GK.PhysicalAttributes.Balance.Value = 10;
                    GK.PhysicalAttributes.Jumping.Value = 60;
                        GK.PhysicalAttributes.LeftFoot.Value = 0;
                    GK.PhysicalAttributes.NaturalFitness.Value = 10;
                        GK.PhysicalAttributes.NaturalFitness.AbilityDependent = false;
                    GK.PhysicalAttributes.Pace.Value = 0;
                    GK.PhysicalAttributes.RightFoot.Value = 0;
                    GK.PhysicalAttributes.Stamina.Value = 0;
                    GK.PhysicalAttributes.Strength.Value = 20;

            // GK is added first, so it comes first in the list order that GetBestRatings and the
            // first-match lookups follow.
            GeneralPositions.Add(GK);

            // The remaining eleven sets come from the position constructor. List order matters,
            // because GetBestRatings keeps the earlier set on a tie and the lookups take the first
            // set whose Position matches.
            GeneralPositions.Add(new GeneralPosition(EnumPlayerGeneralPositions.AM));
            GeneralPositions.Add(new GeneralPosition(EnumPlayerGeneralPositions.CB));
            GeneralPositions.Add(new GeneralPosition(EnumPlayerGeneralPositions.DM));
            GeneralPositions.Add(new GeneralPosition(EnumPlayerGeneralPositions.FB));
            GeneralPositions.Add(new GeneralPosition(EnumPlayerGeneralPositions.FS));
            GeneralPositions.Add(new GeneralPosition(EnumPlayerGeneralPositions.M));
            GeneralPositions.Add(new GeneralPosition(EnumPlayerGeneralPositions.SW));
            GeneralPositions.Add(new GeneralPosition(EnumPlayerGeneralPositions.TS));
            GeneralPositions.Add(new GeneralPosition(EnumPlayerGeneralPositions.WB));
            GeneralPositions.Add(new GeneralPosition(EnumPlayerGeneralPositions.WG));
            GeneralPositions.Add(new GeneralPosition(EnumPlayerGeneralPositions.WM));

            // The built-in weights need their maxima as much as loaded ones do.
            foreach (GeneralPosition pos in GeneralPositions)
            {
                pos.calculateMaxs();
            }
            }

        }
        
        //BAsed on Souce: How Player Ability Affects Ratings.txt
        //Rating = (SumPositiveValues+SumNegativeValues) / SumValues. AFter that, the rating is between -1 and 1.
        //Multiply by 100 to get the rating and that is our final rating that goes from -100% to 100%. Cap between 0 and 100 for easier use.
        public static void CalculateGeneralRatingOLD(Player p, GeneralPosition curPos, out double currentRating, out double potentialRating)
        {
            // Reflection walks each of the player's six attribute groups and pairs each property
            // with the ScoutAttribute of the same name on curPos. It keeps point sums and counts
            // of each sign, once for current values and once for values boosted by the PA−CA gap.
            // Each ratio of points to the set's weight total is weighted by the percentage of
            // attributes of that sign.
            int SumNegativeValues=0;
            int SumPositiveValues=0;

            double PositivePlayerPoints=0.0000;
            double NegativePlayerPoints=0.0000;
            byte NumPositiveAttributes = 0;
            byte NumNegativeAttributes = 0;

            double PotPositivePlayerPoints=0.0000;
            double PotNegativePlayerPoints=0.0000;
            byte PotPositiveAttributes = 0;
            byte PotNegativeAttributes = 0;

            // With PA 150 and CA 120 the gap is 30. This becomes 30 × 0.3 × 5 = 45 added to the
            // scaled value of each ability-dependent attribute.
            short DifPACA = (short)(p.PA - p.CA);

            // Unlike CalculateGeneralRating, this method reruns calculateMaxs on curPos on every
            // call before reading the two sums.
            curPos.calculateMaxs(); //after loading scout... 

            SumNegativeValues = curPos.SumNegativeValues;
            SumPositiveValues = curPos.SumPositiveValues;
            // Every public property of the player's group must exist on curPos's group under the
            // same name, or GetProperty returns null and the GetValue call throws. The player's
            // value must be a boxed sbyte for the unboxing cast to succeed.
            foreach (System.Reflection.PropertyInfo prop in p.GoalKeeperAttributes.GetType().GetProperties())
            {
                ScoutAttribute Scout = (ScoutAttribute)curPos.GoalKeeperAttributes.GetType().GetProperty(prop.Name).GetValue(curPos.GoalKeeperAttributes, null);
                int PlayerVal = (sbyte)prop.GetValue(p.GoalKeeperAttributes, null);
                // The stored value is multiplied by 5 before weighting, so 14 becomes 70.
                PlayerVal *= 5;

                double temp = 0;

                if (Scout.AbilityDependent)
                {
                    // Example: value 70, boost 45 and weight 40 give (70 + 45) × 40 = 4600
                    // potential points, against 70 × 40 = 2800 current points.
                    temp = PlayerVal + (DifPACA * AbilityImportance * 5);
                    temp *= Scout.Value;
                }
                else
                {
                    temp = Scout.Value * PlayerVal;
                }

                // A product of zero, from a zero weight or a zero value, is counted in neither
                // sign, so it moves neither the sums nor the percentages.
                if (temp > 0)
                {
                    PotPositivePlayerPoints += temp;
                    PotPositiveAttributes++;
                }
                else if (temp < 0)
                {
                    PotNegativePlayerPoints += temp;
                    PotNegativeAttributes++;
                }               

                // The current figure ignores AbilityDependent and the gap entirely, so an
                // attribute that is not ability-dependent contributes the same amount to both.
                temp = Scout.Value * PlayerVal;

                if (temp > 0)
                {
                    PositivePlayerPoints += temp;
                    NumPositiveAttributes++;
                }
                else if (temp < 0)
                {
                    NegativePlayerPoints += temp;
                    NumNegativeAttributes++;
                }

            }

            // Technical attributes go through the same steps. The groups only feed shared totals,
            // so the order in which they are walked does not change the result.
            foreach (System.Reflection.PropertyInfo prop in p.TechnicalAttributes.GetType().GetProperties())
            {
                ScoutAttribute Scout = (ScoutAttribute)curPos.TechnicalAttributes.GetType().GetProperty(prop.Name).GetValue(curPos.TechnicalAttributes, null);
                int PlayerVal = (sbyte)prop.GetValue(p.TechnicalAttributes, null);
                PlayerVal *= 5;

                double temp = 0;

                if (Scout.AbilityDependent)
                {
                    temp = PlayerVal + (DifPACA * AbilityImportance * 5);
                    temp *= Scout.Value;
                }
                else
                {
                    temp = Scout.Value * PlayerVal;
                }

                if (temp > 0)
                {
                    PotPositivePlayerPoints += temp;
                    PotPositiveAttributes++;
                }
                else if (temp < 0)
                {
                    PotNegativePlayerPoints += temp;
                    PotNegativeAttributes++;
                }

                temp = Scout.Value * PlayerVal;

                if (temp > 0)
                {
                    PositivePlayerPoints += temp;
                    NumPositiveAttributes++;
                }
                else if (temp < 0)
                {
                    NegativePlayerPoints += temp;
                    NumNegativeAttributes++;
                }


            }

            // Hidden attributes follow the same pattern and need a counterpart of the same name on
            // curPos.HiddenAttributes.
            foreach (System.Reflection.PropertyInfo prop in p.HiddenAttributes.GetType().GetProperties())
            {
                ScoutAttribute Scout = (ScoutAttribute)curPos.HiddenAttributes.GetType().GetProperty(prop.Name).GetValue(curPos.HiddenAttributes, null);
                int PlayerVal = (sbyte)prop.GetValue(p.HiddenAttributes, null);
                PlayerVal *= 5;

                double temp = 0;

                if (Scout.AbilityDependent)
                {
                    temp = PlayerVal + (DifPACA * AbilityImportance * 5);
                    temp *= Scout.Value;
                }
                else
                {
                    temp = Scout.Value * PlayerVal;
                }

                if (temp > 0)
                {
                    PotPositivePlayerPoints += temp;
                    PotPositiveAttributes++;
                }
                else if (temp < 0)
                {
                    PotNegativePlayerPoints += temp;
                    PotNegativeAttributes++;
                }

                temp = Scout.Value * PlayerVal;

                if (temp > 0)
                {
                    PositivePlayerPoints += temp;
                    NumPositiveAttributes++;
                }
                else if (temp < 0)
                {
                    NegativePlayerPoints += temp;
                    NumNegativeAttributes++;
                }


            }

            // Mental attributes add into the same eight running values as the groups above.
            foreach (System.Reflection.PropertyInfo prop in p.MentalAttributes.GetType().GetProperties())
            {
                ScoutAttribute Scout = (ScoutAttribute)curPos.MentalAttributes.GetType().GetProperty(prop.Name).GetValue(curPos.MentalAttributes, null);
                int PlayerVal = (sbyte)prop.GetValue(p.MentalAttributes, null);
                PlayerVal *= 5;

                double temp = 0;

                if (Scout.AbilityDependent)
                {
                    temp = PlayerVal + (DifPACA * AbilityImportance * 5);
                    temp *= Scout.Value;                    
                }
                else
                {
                    temp = Scout.Value * PlayerVal;
                }

                if (temp > 0)
                {
                    PotPositivePlayerPoints += temp;
                    PotPositiveAttributes++;
                }
                else if (temp < 0)
                {
                    PotNegativePlayerPoints += temp;
                    PotNegativeAttributes++;
                }

                temp = Scout.Value * PlayerVal;

                if (temp > 0)
                {
                    PositivePlayerPoints += temp;
                    NumPositiveAttributes++;
                }
                else if (temp < 0)
                {
                    NegativePlayerPoints += temp;
                    NumNegativeAttributes++;
                }


            }

            // Physical attributes include both feet, which are weighted like any other attribute.
            foreach (System.Reflection.PropertyInfo prop in p.PhysicalAttributes.GetType().GetProperties())
            {
                ScoutAttribute Scout = (ScoutAttribute)curPos.PhysicalAttributes.GetType().GetProperty(prop.Name).GetValue(curPos.PhysicalAttributes, null);
                int PlayerVal = (sbyte)prop.GetValue(p.PhysicalAttributes, null);
                PlayerVal *= 5;

                double temp = 0;

                if (Scout.AbilityDependent)
                {
                    temp = PlayerVal + (DifPACA * AbilityImportance * 5);
                    temp *= Scout.Value; 
                }
                else
                {
                    temp = Scout.Value * PlayerVal;
                }

                if (temp > 0)
                {
                    PotPositivePlayerPoints += temp;
                    PotPositiveAttributes++;
                }
                else if (temp < 0)
                {
                    PotNegativePlayerPoints += temp;
                    PotNegativeAttributes++;
                }

                temp = Scout.Value * PlayerVal;

                if (temp > 0)
                {
                    PositivePlayerPoints += temp;
                    NumPositiveAttributes++;
                }
                else if (temp < 0)
                {
                    NegativePlayerPoints += temp;
                    NumNegativeAttributes++;
                }

            }

            // Personality attributes are the last group walked before the totals are turned into
            // ratings.
            foreach (System.Reflection.PropertyInfo prop in p.PersonalityAttributes.GetType().GetProperties())
            {
                ScoutAttribute Scout = (ScoutAttribute)curPos.PersonalityAttributes.GetType().GetProperty(prop.Name).GetValue(curPos.PersonalityAttributes, null);
                int PlayerVal = (sbyte)prop.GetValue(p.PersonalityAttributes, null);
                PlayerVal *= 5;

                double temp = 0;

                if (Scout.AbilityDependent)
                {
                    temp = PlayerVal + (DifPACA * AbilityImportance * 5);
                    temp *= Scout.Value;
                }
                else
                {
                    temp = Scout.Value * PlayerVal;
                }

                if (temp > 0)
                {
                    PotPositivePlayerPoints += temp;
                    PotPositiveAttributes++;
                }
                else if (temp < 0)
                {
                    PotNegativePlayerPoints += temp;
                    PotNegativeAttributes++;
                }

                temp = Scout.Value * PlayerVal;

                if (temp > 0)
                {
                    PositivePlayerPoints += temp;
                    NumPositiveAttributes++;
                }
                else if (temp < 0)
                {
                    NegativePlayerPoints += temp;
                    NumNegativeAttributes++;
                }


            }

            // Each ratio compares the points earned with the set's total of that sign. With 2800
            // points against a SumPositiveValues of 4000, PosRatio is 0.7. A zero total gives an
            // infinite or NaN ratio, which the clamp at the end maps to 99.99 or 0.00 by sign,
            // with NaN going to 0.00.
            double PosRatio = (PositivePlayerPoints/SumPositiveValues);
            double NegRatio = (NegativePlayerPoints/SumNegativeValues);

            // These are the percentages of the nonzero products that are positive and negative: 30
            // positive and 10 negative give 75 and 25. With no nonzero products both become 0/0,
            // which is NaN.
            double posPerc = ((double)(NumPositiveAttributes * 100)) / (NumPositiveAttributes + NumNegativeAttributes);
            double negPerc = ((double)(NumNegativeAttributes * 100)) / (NumPositiveAttributes + NumNegativeAttributes);


            double temp2 = 0;
            // PositionImportance is a fixed positive constant, so only negPerc picks the branch
            // here. Continuing the example with no negative products, temp2 = 0.7 × 100 = 70.
            if (negPerc > 0 && PositionImportance > 0)
                temp2 = (PosRatio * posPerc - NegRatio * negPerc);
            else if (negPerc > 0)
                temp2 = (-NegRatio * negPerc);
            else if (PositionImportance > 0)
                temp2 = (PosRatio * posPerc);
            else
                temp2 = 0;

            // The potential ratios use the boosted sums. With 4600 points against 4000, PosRatio
            // is 1.15, so a result of 115 follows and is clamped to 99.99 below.
            PosRatio = (PotPositivePlayerPoints / SumPositiveValues);
            NegRatio = (PotNegativePlayerPoints / SumNegativeValues);

            posPerc = ((double)(PotPositiveAttributes * 100)) / (PotPositiveAttributes + PotNegativeAttributes);
            negPerc = ((double)(PotNegativeAttributes * 100)) / (PotPositiveAttributes + PotNegativeAttributes);

            double temp3 = 0;
            // This block tests posPerc where the current block tests PositionImportance. With no
            // positive products it falls through to the negative-only branch or to zero.
            if (negPerc > 0 && posPerc > 0)
                temp3 = (PosRatio * posPerc - NegRatio * negPerc);
            else if (negPerc > 0)
                temp3 = (-NegRatio * negPerc);
            else if (posPerc > 0)
                temp3 = (PosRatio * posPerc);
            else
                temp3 = 0;

            // A value of 100 or more becomes 99.99, and anything not above zero becomes 0.00.
            // Because the test is written as !(x > 0), NaN also ends as 0.00.
            if (temp3 >= 100) potentialRating = 99.99;
            else if (!(temp3 > 0) || temp3 >= 100) potentialRating = 0.00;
            else potentialRating = temp3;               
            

            if (temp2 >= 100) currentRating = 99.99;
            else if (!(temp2 > 0) || temp2 >= 100) currentRating = 0.00;
            else currentRating = temp2;            

        }

        public static void AttributesGeneralCalculator(Object Pobj, Object Robj, short DifPACA,out double PotPositivePlayerPoints, out double PotNegativePlayerPoints, out double PositivePlayerPoints, out double NegativePlayerPoints)
        {
            Type Ptype = Pobj.GetType();
            Type Rtype = Robj.GetType();

            PositivePlayerPoints = 0.0000;
            NegativePlayerPoints = 0.0000;

            PotPositivePlayerPoints = 0.0000;
            PotNegativePlayerPoints = 0.0000;

            
            foreach (System.Reflection.PropertyInfo prop in Ptype.GetProperties())
            {
                ZalsaTia.FastDynamicPropertyAccessor.PropertyAccessor pObjProp = new ZalsaTia.FastDynamicPropertyAccessor.PropertyAccessor(Ptype, prop.Name);

                ZalsaTia.FastDynamicPropertyAccessor.PropertyAccessor sObjProp = new ZalsaTia.FastDynamicPropertyAccessor.PropertyAccessor(Rtype, prop.Name);
                ScoutAttribute Scout = new ScoutAttribute(0,false);
                int PlayerVal = (sbyte)pObjProp.Get(Pobj);
                PlayerVal *= 5;

                double temp = 0;

                if (Scout.AbilityDependent)
                {
                    temp = PlayerVal + (DifPACA * AbilityImportance * 5);
                    // A boosted value above 100 is capped at 100 before weighting, as in auxCalc.
                    if (temp <= 100)
                    temp *= Scout.Value;
                    else
                    temp = 100 * Scout.Value;
                }
                else
                {
                    temp = Scout.Value * PlayerVal;
                }
                // Every product goes into the positive totals whatever its sign, and negative ones
                // also go into the negative totals.
                PotPositivePlayerPoints += temp;
                if (temp < 0)
                {
                    PotNegativePlayerPoints += temp;
                }

                temp = Scout.Value * PlayerVal;
                PositivePlayerPoints += temp;
                if (temp < 0)
                {
                    NegativePlayerPoints += temp;
                }

            }
           
        }

        /// <summary>
        /// Adds one attribute's contribution to the four running totals the caller owns. Only a
        /// positive weight counts; a zero or negative weight returns without touching any total.
        /// DifPACA here is the boost CalculateGeneralRating has already scaled and cut for age, and
        /// it is added without the extra factor of 5 used in CalculateGeneralRatingOLD.
        /// </summary>
        public static void auxCalc(int playerVal, ScoutAttribute valWeight, double DifPACA,ref double NegativePlayerPoints, ref double PositivePlayerPoints,ref double PotNegativePlayerPoints,ref double PotPositivePlayerPoints)
        {
            if (valWeight.Value > 0)
            {
                // The player value is multiplied by 5, so 14 becomes 70 and 19 becomes 95.
                playerVal *= 5;
                double temp = 0;

                if (valWeight.AbilityDependent)
                {
                    // Ability-dependent potential is capped at 100 before weighting. 70 + 9 = 79
                    // with weight 40 gives 3160, while 95 + 9 = 104 is capped and gives 100 × 40 =
                    // 4000.
                    temp = playerVal + (DifPACA);
                    if (temp <= 100)
                        temp *= valWeight.Value;
                    else
                        temp = 100 * valWeight.Value;
                }
                else
                {
                    temp = valWeight.Value * playerVal;
                }
                // The potential product goes into the positive total whatever its sign. A negative
                // product, possible when a negative boost outweighs the value, is also added to
                // the negative total.
                PotPositivePlayerPoints += temp;
                if (temp < 0)
                {
                    PotNegativePlayerPoints += temp;
                }

                // The current contribution ignores the boost, so 70 × 40 = 2800 whether or not the
                // attribute is ability-dependent. The same sign rule applies as for potential.
                temp = valWeight.Value * playerVal;
                PositivePlayerPoints += temp;
                if (temp < 0)
                {
                    NegativePlayerPoints += temp;
                }
            }
        }



        //BAsed on Souce: How Player Ability Affects Ratings.txt
        //Rating = (SumPositiveValues+SumNegativeValues) / SumValues. AFter that, the rating is between -1 and 1.
        //Multiply by 100 to get the rating and that is our final rating that goes from -100% to 100%. Cap between 0 and 100 for easier use.
        public static void CalculateGeneralRating(ref PlayerStatic p, GeneralPosition curPos, out double currentRating, out double potentialRating)
        {
            // SumPositiveValues is read from curPos as it stands, because this method does not run
            // calculateMaxs. The load, default and save paths run calculateMaxs on every set they
            // handle.
            int SumPositiveValues=0;
            
            double PositivePlayerPoints = 0.0000;
            double NegativePlayerPoints = 0.0000;

            double PotPositivePlayerPoints = 0.0000;
            double PotNegativePlayerPoints = 0.0000;
            
            short DifPACA = (short)(p.PA - p.CA);

            // A null set yields -1 for both ratings, which lies below the 0.00 floor of the clamp
            // and can be told apart from a real zero.
            if (curPos == null)
            {
                currentRating = -1.0;
                potentialRating = -1.0;
                return;
            }

            // The potential boost is 0.3 of the PA−CA gap, cut by 0.35 for each unit of age beyond
            // the set's AgePeak. A gap of 30 gives 9, and two past the peak leaves 9 × 0.3 = 2.7.
            // Once the age is more than about 2.86 past the peak, dif goes negative and the boost
            // is 0. At or below the peak the full 9 is kept. A negative gap lowers potential below
            // current.
            double tempAbility = DifPACA * AbilityImportance;
            double dif = 1;
            if (p.Age > curPos.AgePeak)
                dif -= ((p.Age - curPos.AgePeak) * 0.35);
            if (dif < 0)
                tempAbility = 0;
            else
                tempAbility *= dif;

            // Every attribute is listed by hand below. An attribute added to the player or
            // position types counts only once a matching auxCalc call is added, and each call adds
            // into the same four totals.
            SumPositiveValues = curPos.SumPositiveValues;

            //Goalkeeper
            auxCalc(p.GoalKeeperAttributes.AerialAbility, curPos.GoalKeeperAttributes.AerialAbility, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);            
            auxCalc(p.GoalKeeperAttributes.CommandOfArea, curPos.GoalKeeperAttributes.CommandOfArea, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.GoalKeeperAttributes.Communication, curPos.GoalKeeperAttributes.Communication, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.GoalKeeperAttributes.Eccentricity, curPos.GoalKeeperAttributes.Eccentricity, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.GoalKeeperAttributes.Handling, curPos.GoalKeeperAttributes.Handling, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.GoalKeeperAttributes.Kicking, curPos.GoalKeeperAttributes.Kicking, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.GoalKeeperAttributes.OneOnOnes, curPos.GoalKeeperAttributes.OneOnOnes, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.GoalKeeperAttributes.Reflexes, curPos.GoalKeeperAttributes.Reflexes, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.GoalKeeperAttributes.RushingOut, curPos.GoalKeeperAttributes.RushingOut, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.GoalKeeperAttributes.TendencyToPunch, curPos.GoalKeeperAttributes.TendencyToPunch, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.GoalKeeperAttributes.Throwing, curPos.GoalKeeperAttributes.Throwing, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            
            //Technical 
            auxCalc(p.TechnicalAttributes.Corners, curPos.TechnicalAttributes.Corners, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.TechnicalAttributes.Crossing, curPos.TechnicalAttributes.Crossing, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.TechnicalAttributes.Dribbling, curPos.TechnicalAttributes.Dribbling, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.TechnicalAttributes.Finishing, curPos.TechnicalAttributes.Finishing, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.TechnicalAttributes.FirstTouch, curPos.TechnicalAttributes.FirstTouch, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.TechnicalAttributes.Freekicks, curPos.TechnicalAttributes.Freekicks, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.TechnicalAttributes.Heading, curPos.TechnicalAttributes.Heading, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.TechnicalAttributes.LongShots, curPos.TechnicalAttributes.LongShots, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.TechnicalAttributes.Longthrows, curPos.TechnicalAttributes.Longthrows, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.TechnicalAttributes.Marking, curPos.TechnicalAttributes.Marking, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.TechnicalAttributes.Passing, curPos.TechnicalAttributes.Passing, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.TechnicalAttributes.PenaltyTaking, curPos.TechnicalAttributes.PenaltyTaking, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.TechnicalAttributes.Tackling, curPos.TechnicalAttributes.Tackling, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.TechnicalAttributes.Technique, curPos.TechnicalAttributes.Technique, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);

            //Hidden
            auxCalc(p.HiddenAttributes.Consistency, curPos.HiddenAttributes.Consistency, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.HiddenAttributes.Dirtiness, curPos.HiddenAttributes.Dirtiness, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.HiddenAttributes.ImportantMatches, curPos.HiddenAttributes.ImportantMatches, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.HiddenAttributes.InjuryProness, curPos.HiddenAttributes.InjuryProness, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.HiddenAttributes.Versatility, curPos.HiddenAttributes.Versatility, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);

            //Mental
            auxCalc(p.MentalAttributes.Aggression, curPos.MentalAttributes.Aggression, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.MentalAttributes.Anticipation, curPos.MentalAttributes.Anticipation, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.MentalAttributes.Bravery, curPos.MentalAttributes.Bravery, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.MentalAttributes.Composure, curPos.MentalAttributes.Composure, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.MentalAttributes.Concentration, curPos.MentalAttributes.Concentration, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.MentalAttributes.Creativity, curPos.MentalAttributes.Creativity, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.MentalAttributes.Decisions, curPos.MentalAttributes.Decisions, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.MentalAttributes.Determination, curPos.MentalAttributes.Determination, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.MentalAttributes.Flair, curPos.MentalAttributes.Flair, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.MentalAttributes.Influence, curPos.MentalAttributes.Influence, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.MentalAttributes.OffTheBall, curPos.MentalAttributes.OffTheBall, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.MentalAttributes.Positioning, curPos.MentalAttributes.Positioning, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.MentalAttributes.Teamwork, curPos.MentalAttributes.Teamwork, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.MentalAttributes.Workrate, curPos.MentalAttributes.Workrate, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            
            //Physical
            auxCalc(p.PhysicalAttributes.Acceleration, curPos.PhysicalAttributes.Acceleration, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.PhysicalAttributes.Agility, curPos.PhysicalAttributes.Agility, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.PhysicalAttributes.Balance, curPos.PhysicalAttributes.Balance, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.PhysicalAttributes.Jumping, curPos.PhysicalAttributes.Jumping, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.PhysicalAttributes.LeftFoot, curPos.PhysicalAttributes.LeftFoot, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.PhysicalAttributes.NaturalFitness, curPos.PhysicalAttributes.NaturalFitness, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.PhysicalAttributes.Pace, curPos.PhysicalAttributes.Pace, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.PhysicalAttributes.RightFoot, curPos.PhysicalAttributes.RightFoot, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.PhysicalAttributes.Stamina, curPos.PhysicalAttributes.Stamina, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.PhysicalAttributes.Strength, curPos.PhysicalAttributes.Strength, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);

            //Personality
            auxCalc(p.PersonalityAttributes.Adaptability, curPos.PersonalityAttributes.Adaptability, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.PersonalityAttributes.Ambition, curPos.PersonalityAttributes.Ambition, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.PersonalityAttributes.Controversy, curPos.PersonalityAttributes.Controversy, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.PersonalityAttributes.Loyalty, curPos.PersonalityAttributes.Loyalty, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.PersonalityAttributes.Pressure, curPos.PersonalityAttributes.Pressure, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.PersonalityAttributes.Professional, curPos.PersonalityAttributes.Professional, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.PersonalityAttributes.Sportsmanship, curPos.PersonalityAttributes.Sportsmanship, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);
            auxCalc(p.PersonalityAttributes.Temperament, curPos.PersonalityAttributes.Temperament, tempAbility, ref NegativePlayerPoints, ref PositivePlayerPoints, ref PotNegativePlayerPoints, ref PotPositivePlayerPoints);

            // Each negative product enters the final sum twice: once through auxCalc's positive
            // total and once here. Only a negative player value or a negative boost can produce
            // one, because auxCalc passes over weights that are not positive.
            PositivePlayerPoints += NegativePlayerPoints;
            PotPositivePlayerPoints += PotNegativePlayerPoints;

            // Example: 2800 current points against a SumPositiveValues of 4000 give 70, and 3160
            // potential points give 79. A zero SumPositiveValues gives infinity or NaN, which the
            // clamps below turn into 99.99 or 0.00.
            double CurrRating = PositivePlayerPoints / SumPositiveValues * 100;

            double PotRating = PotPositivePlayerPoints / SumPositiveValues * 100;



            // The same clamp as in CalculateGeneralRatingOLD: 100 or more becomes 99.99, and
            // anything not above zero, NaN included, becomes 0.00.
            if (PotRating >= 100) potentialRating = 99.99;
            else if (!(PotRating > 0)) potentialRating = 0.00;
            else potentialRating = PotRating;               
            

            if (CurrRating >= 100) currentRating = 99.99;
            else if (!(CurrRating > 0)) currentRating = 0.00;
            else currentRating = CurrRating;

        }

        /// <summary>
        /// Rating closer to 99 the rating closer to 20, rating closer to 0 the rating closer to 1
        /// </summary>
        public static double CalculatePositionalRating(sbyte positionValue, double GeneralRating)
        {
            // The general rating splits into a fixed 48% and a 52% share scaled by positionValue /
            // 20, so the result is G × (0.48 + 0.026 × positionValue). With G 70 and a value of 15
            // this gives 33.6 + 27.3 = 60.9; a value of 20 returns 70 and a value of 0 returns
            // 33.6. Dividing by 20.0 avoids integer truncation. The result is not clamped, so
            // values above 20 push it past G.
            double temp2 = (GeneralRating * (1.0-PositionImportance));
            double temp1 = ((positionValue / 20.0) * PositionImportance) * GeneralRating;
            double total = temp1 + temp2;
            return total;
                       
        
        }

        //Returns a Struct PlayerRating that contains Actual and Potential Rating with the respective enum of EnumPlayerGeneralPosition
        public static PlayerRating GetBestRatings(ref PlayerStatic p)
        {
            
            // A null list triggers InitScout, so the first lookup may read files and show message
            // boxes.
            if (GeneralPositions == null) InitScout(); //in case InitScout was never called...

            // Each set must beat the starting ratings of the new PlayerRating. The comparisons are
            // strict, so on a tie the earlier set in GeneralPositions is kept, and if no set rates
            // above the start the best positions keep their initial values. Current and potential
            // bests are tracked separately and can name different sets.
            PlayerRating b = new PlayerRating();
            double actRating;
            double PotRating;

            foreach (var pos in GeneralPositions)
            {
                CalculateGeneralRating(ref p, pos, out actRating, out PotRating);
                if (actRating > b.ActualRating)
                {
                    b.ActualBestPos = pos.Position;
                    b.ActualRating = actRating;
                }
                if (PotRating > b.PotentialRating)
                {
                    b.PotentialBestPos = pos.Position;
                    b.PotentialRating = PotRating;
                }
            }
            return b;
        }

        public static PlayerRating getGeneralPositionRating(ref PlayerStatic p, EnumPlayerGeneralPositions pos)
        {
            PlayerRating ret = new PlayerRating();

            GeneralPosition r = null;
            // As in GetBestRatings, the weight sets are filled on first use if InitScout has not
            // run. The first entry with a matching position is used.
            if (GeneralPositions == null) InitScout();
            for (int i = 0; i < GeneralPositions.Count; i++)
            {
                if (GeneralPositions[i].Position == pos)
                {
                    r = GeneralPositions[i];
                    break;
                }
            }
            // A position with no set gets a new one appended to the shared list. Later lookups
            // reuse it, and the next save writes it.
            if (r == null)
            {
                r = new GeneralPosition(pos);
                GeneralPositions.Add(r);
            }

            double Act, Pot;
            CalculateGeneralRating(ref p, r, out Act, out Pot);
            ret.ActualRating = Act;
            ret.PotentialRating = Pot;

            // Both position fields name the requested position, since no other positions were
            // compared.
            ret.ActualBestPos = pos;
            ret.PotentialBestPos = pos;
            return ret;
        }

        /// <summary>
        /// Overload for callers that hold no ref variable. It passes its own parameter on by
        /// reference.
        /// </summary>
        public static PlayerPositionalRating getPositionalPositionRating(PlayerStatic p, EnumPlayerPositions position)
        {
            return getPositionalPositionRating(ref p, position);
        }



        /// <summary>
        /// Maps a specific position to a general weight set and to the player's suitability value
        /// for it. It then rates the player against that set and scales both ratings by the value
        /// through CalculatePositionalRating.
        /// </summary>
        public static PlayerPositionalRating getPositionalPositionRating(ref PlayerStatic p, EnumPlayerPositions position)
        {
            PlayerPositionalRating ret = new PlayerPositionalRating();
            GeneralPosition r = null; EnumPlayerGeneralPositions gen = EnumPlayerGeneralPositions.GK; sbyte PositionVal = 0;
            

            // Left and right variants share one general set: DL and DR use FB, WBL and WBR use WB,
            // ML and MR use WM, and AML and AMR use WG. GK and SW read p.Positions, and the other
            // cases read p.NewPositions. A position with no case keeps the GK set and a value of
            // 0, so it gets 48% of the GK general rating.
            switch (position)
            {
                case EnumPlayerPositions.GK:
                    {
                        PositionVal = p.Positions.Goalkeeper;
                        gen = EnumPlayerGeneralPositions.GK;
                    }
                    break;
                case EnumPlayerPositions.SW:
                    {
                        PositionVal = p.Positions.Sweeper;                        
                        gen = EnumPlayerGeneralPositions.SW;
                    }
                    break;
                case EnumPlayerPositions.DL:
                    {
                        PositionVal = p.NewPositions.DefenderLeft;
                        gen = EnumPlayerGeneralPositions.FB;
                    }
                    break;
                case EnumPlayerPositions.DC:
                    {
                        PositionVal = p.NewPositions.DefenderCentral;
                        gen = EnumPlayerGeneralPositions.CB;
                    }
                    break;
                case EnumPlayerPositions.DR:
                    {
                        PositionVal = p.NewPositions.DefenderRight;
                        gen = EnumPlayerGeneralPositions.FB;
                    }
                    break;
                case EnumPlayerPositions.WBL:
                    {
                        PositionVal = p.NewPositions.WingBackLeft;
                        gen = EnumPlayerGeneralPositions.WB;
                    }
                    break;
                case EnumPlayerPositions.WBR:
                    {
                        PositionVal = p.NewPositions.WingBackRight;
                        gen = EnumPlayerGeneralPositions.WB;
                    }
                    break;
                case EnumPlayerPositions.DMC:
                    {
                        PositionVal = p.NewPositions.DefensiveMidfielderCentral;
                        gen = EnumPlayerGeneralPositions.DM;
                    }
                    break;
                case EnumPlayerPositions.ML:
                    {
                        PositionVal = p.NewPositions.MidfielderLeft;
                        gen = EnumPlayerGeneralPositions.WM;
                    }
                    break;
                case EnumPlayerPositions.MC:
                    {
                        PositionVal = p.NewPositions.MidfielderCentral;
                        gen = EnumPlayerGeneralPositions.M;
                    }
                    break;
                case EnumPlayerPositions.MR:
                    {
                        PositionVal = p.NewPositions.MidfielderRight;
                        gen = EnumPlayerGeneralPositions.WM;
                    }
                    break;
                case EnumPlayerPositions.AML:
                    {
                        PositionVal = p.NewPositions.AttackingMidLeft;
                        gen = EnumPlayerGeneralPositions.WG;
                    }
                    break;
                case EnumPlayerPositions.AMC:
                    {
                        PositionVal = p.NewPositions.AttackingMidCentral;
                        gen = EnumPlayerGeneralPositions.AM;
                    }
                    break;
                case EnumPlayerPositions.AMR:
                    {
                        PositionVal = p.NewPositions.AttackingMidRight;
                        gen = EnumPlayerGeneralPositions.WG;
                    }
                    break;
                case EnumPlayerPositions.FS:
                    {
                        // FS and TS read the same AttackerCentral value and differ only in the
                        // general set they are rated against.
                        PositionVal = p.NewPositions.AttackerCentral;
                        gen = EnumPlayerGeneralPositions.FS;
                    }
                    break;
                case EnumPlayerPositions.TS:
                    {
                        PositionVal = p.NewPositions.AttackerCentral;
                        gen = EnumPlayerGeneralPositions.TS;
                    }
                    break;
            }

            // This uses the same first-match lookup and append-on-miss as
            // getGeneralPositionRating, including the lazy InitScout.
            if (GeneralPositions == null) InitScout();
            for (int i = 0; i < GeneralPositions.Count; i++)
            {
                if (GeneralPositions[i].Position == gen)
                {
                    r = GeneralPositions[i];
                    break;
                }
            }
            if (r == null)
            {
                r = new GeneralPosition(gen);
                GeneralPositions.Add(r);
            }

                double Act, Pot;
                CalculateGeneralRating(ref p, r, out Act, out Pot);
                // Example: general ratings of 70 and 79 with a value of 20 stay 70 and 79. With a
                // value of 10 they become 70 × 0.74 = 51.8 and 79 × 0.74 = 58.46.
                ret.ActualRating = CalculatePositionalRating(PositionVal, Act);
                ret.PotentialRating = CalculatePositionalRating(PositionVal, Pot);
                ret.ActualBestPos = position;
                ret.PotentialBestPos = position;
            
            return ret;
        }

        
    }
}
