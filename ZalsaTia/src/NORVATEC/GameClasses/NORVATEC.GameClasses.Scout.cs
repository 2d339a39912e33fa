/*
 * Scores how well a player fits each general field position and reports the strongest fit.
 * calculateRating takes the position stored in a PlayerRating and builds a ScoutAttributes weight
 * set for it. It then walks the player's attribute groups by reflection and folds each matching
 * value into a positive sum and a negative sum, which become an actual and a potential rating.
 * getBestRating runs this for twelve positions in turn and keeps the best actual and best
 * potential through compareRatings, while getGeneralPositionRating scores one requested position.
 * PlayerRating carries the two ratings and their positions and reads the ratings back rounded to
 * two decimal places.
 */
using System;
using System.Reflection;

using ZalsaTia;
using ZalsaTia.GameObjects;
using ZalsaTia.Database;
using ZalsaTia.Settings;

namespace NORVATEC.GameClasses
{
    /// <summary>
    /// Has no fields, so one instance can score any number of players; every result is returned in
    /// a PlayerRating object.
    /// </summary>
    [Serializable]
    public class Scout
    {
        public Scout()
        {
        }

        /// <summary>
        /// The caller must set pRating.ActualBestPos first, because it selects the weight set. The
        /// same pRating object is overwritten and returned, not a copy.
        /// </summary>
        private PlayerRating calculateRating(Player p, PlayerRating pRating)
        {
            // Only ActualBestPos picks the weights; PotentialBestPos plays no part in the score.
            ScoutAttributes sa = new ScoutAttributes(pRating.ActualBestPos);
            double negative = 0;
            double positive = 0;

            if(p != null)
            {
                Type pType = null;
                Type sType = sa.GetType();

                #region GK Atts

                pType = p.GoalKeeperAttributes.GetType();
                // Each public property of the group is looked up by name on ScoutAttributes, and
                // properties with no same-named weight are skipped. The unboxing casts need an
                // sbyte on the player side and a short on the weight side; any other stored type
                // throws InvalidCastException.
                foreach (PropertyInfo pProp in pType.GetProperties())
                {
                    PropertyInfo sProp = sType.GetProperty(pProp.Name);
                    if (sProp != null)
                    {
                        sbyte projectedAtt = (sbyte)pProp.GetValue(p.GoalKeeperAttributes, null);
                        // When the configured multiplier is 5, each value is scaled before
                        // weighting, so a stored 4 counts as 20.
                        if (NORVATECSettings.Config.AttributesMultiplier == 5)
                        {
                            projectedAtt = (sbyte)(projectedAtt * 5);
                        }
                        short neededAtt = (short)sProp.GetValue(sa, null);
                        // The sign of the weight picks the sum. A weight of 3 on a value of 12
                        // adds 36 to positive. A weight of −3 on the same value adds 36 to
                        // negative, so high values on negatively weighted attributes count against
                        // the player.
                        if (neededAtt >= 0)
                        {
                            positive += projectedAtt * neededAtt;
                        }
                        else
                        {
                            negative += -projectedAtt * neededAtt;
                        }
                    }
                }

                #endregion

                #region Hidden Atts

                // Uses the same name matching and sign rule as the goalkeeper loop; sType still
                // refers to ScoutAttributes here.
                pType = p.HiddenAttributes.GetType();
                foreach (PropertyInfo pProp in pType.GetProperties())
                {
                    PropertyInfo sProp = sType.GetProperty(pProp.Name);
                    if (sProp != null)
                    {
                        sbyte projectedAtt = (sbyte)pProp.GetValue(p.HiddenAttributes, null);
                        if (NORVATECSettings.Config.AttributesMultiplier == 5)
                        {
                            projectedAtt = (sbyte)(projectedAtt * 5);
                        }
                        short neededAtt = (short)sProp.GetValue(sa, null);
                        if (neededAtt >= 0)
                        {
                            positive += projectedAtt * neededAtt;
                        }
                        else
                        {
                            negative += -projectedAtt * neededAtt;
                        }
                    }
                }

                #endregion

                #region Mental Atts

                pType = p.MentalAttributes.GetType();
                foreach (PropertyInfo pProp in pType.GetProperties())
                {
                    PropertyInfo sProp = sType.GetProperty(pProp.Name);
                    if (sProp != null)
                    {
                        sbyte projectedAtt = (sbyte)pProp.GetValue(p.MentalAttributes, null);
                        if (NORVATECSettings.Config.AttributesMultiplier == 5)
                        {
                            projectedAtt = (sbyte)(projectedAtt * 5);
                        }
                        short neededAtt = (short)sProp.GetValue(sa, null);
                        if (neededAtt >= 0)
                        {
                            positive += projectedAtt * neededAtt;
                        }
                        else
                        {
                            negative += -projectedAtt * neededAtt;
                        }
                    }
                }

                #endregion

                #region Physical Atts

                pType = p.PhysicalAttributes.GetType();
                foreach (PropertyInfo pProp in pType.GetProperties())
                {
                    PropertyInfo sProp = sType.GetProperty(pProp.Name);
                    if (sProp != null)
                    {
                        sbyte projectedAtt = (sbyte)pProp.GetValue(p.PhysicalAttributes, null);
                        if (NORVATECSettings.Config.AttributesMultiplier == 5)
                        {
                            projectedAtt = (sbyte)(projectedAtt * 5);
                        }
                        short neededAtt = (short)sProp.GetValue(sa, null);
                        if (neededAtt >= 0)
                        {
                            positive += projectedAtt * neededAtt;
                        }
                        else
                        {
                            negative += -projectedAtt * neededAtt;
                        }
                    }
                }

                #endregion

                #region Technical Atts

                pType = p.TechnicalAttributes.GetType();
                foreach (PropertyInfo pProp in pType.GetProperties())
                {
                    PropertyInfo sProp = sType.GetProperty(pProp.Name);
                    if (sProp != null)
                    {
                        sbyte projectedAtt = (sbyte)pProp.GetValue(p.TechnicalAttributes, null);
                        if (NORVATECSettings.Config.AttributesMultiplier == 5)
                        {
                            projectedAtt = (sbyte)(projectedAtt * 5);
                        }
                        short neededAtt = (short)sProp.GetValue(sa, null);
                        if (neededAtt >= 0)
                        {
                            positive += projectedAtt * neededAtt;
                        }
                        else
                        {
                            negative += -projectedAtt * neededAtt;
                        }
                    }
                }

                #endregion

                #region PersonalityAtts

                pType = p.PersonalityAttributes.GetType();
                // Personality weights live on a nested object, so sType is switched to its type.
                // Any loop placed after this point would match against personality names, so this
                // block has to stay last.
                sType = sa.Personality.GetType();
                foreach (PropertyInfo pProp in pType.GetProperties())
                {
                    PropertyInfo sProp = sType.GetProperty(pProp.Name);
                    if (sProp != null)
                    {
                        sbyte projectedAtt = (sbyte)pProp.GetValue(p.PersonalityAttributes, null);
                        short neededAtt = (short)sProp.GetValue(sa.Personality, null);
                        // Personality values are always scaled by 5, whatever AttributesMultiplier
                        // is set to.
                        projectedAtt = (sbyte)(projectedAtt * 5);
                        if (neededAtt >= 0)
                        {
                            positive += projectedAtt * neededAtt;
                        }
                        else
                        {
                            negative += -projectedAtt * neededAtt;
                        }
                    }
                }

                #endregion
            }
            
            double pAct = 0;
            double pPot = 0;

            // The actual part is positive as a percentage of MaxValue: for example, 600 of 800
            // gives 75. A MaxValue of zero or less yields 0 instead of dividing by it.
            if (positive >= 0 && sa.MaxValue > 0)
            {
                pAct = (positive / sa.MaxValue) * 100;
            }
            else
            {
                pAct = 0;
            }

            // The potential part subtracts negative's share of MaxNegValue from 100 and adds 5.
            // For example, 50 of 200 gives 100 − 25 + 5 = 80, and no negative sum at all gives
            // 105. Any other case, such as a positive sum with a MaxNegValue that isn't positive,
            // gives 0.
            if (negative > 0 && sa.MaxNegValue > 0)
            {
                pPot = 100 - (negative / sa.MaxNegValue * 100) + 5;
            }
            else if (negative == 0)
            {
                pPot = 100 + 5;
            }
            else
            {
                pPot = 0;
            }

            // Blends the two parts at roughly eleven twelfths and one twelfth. With 75 and 80 this
            // gives 68.745 + 6.6664 = 75.4114, which the getter reads back as 75.41.
            pRating.ActualRating = (pAct * 0.9166) + (pPot * 0.08333);

            // Adds a fifth of the gap PA − CA to the rounded actual rating. With PA 150 and CA
            // 120, 6 is added, so 75.41 becomes 81.41; a negative gap pulls potential below
            // actual.
            pRating.PotentialRating = pRating.ActualRating + (p.PA - p.CA) * 0.2;

            // Both ratings are capped at 99.99. Potential is derived from the actual rating before
            // that rating's own cap, so an actual of 100 or more still lifts potential, which then
            // hits the cap as well.
            if (pRating.PotentialRating >= 100)
            {
                pRating.PotentialRating = 99.99;
            }

            if (pRating.ActualRating >= 100)
            {
                pRating.ActualRating = 99.99;
            }

            return pRating;
        }

        /// <summary>
        /// Scores the twelve positions in a fixed order. Because compareRatings lets the later
        /// rating win ties, a tie goes to whichever position comes later in that order. temp1
        /// starts at −1, so the goalkeeper result replaces it on the first comparison unless that
        /// rating is −1 or lower.
        /// </summary>
        public PlayerRating getBestRating(Player p)
        {
            PlayerRating temp1 = new PlayerRating();
            // temp2 is one object reused for every position, and calculateRating overwrites its
            // fields each time. This only works because compareRatings copies values into a fresh
            // object; if it kept a reference to temp2, later positions would overwrite the stored
            // best.
            PlayerRating temp2 = new PlayerRating();

            temp2.ActualBestPos = EnumPlayerGeneralPositions.GK;
            temp2.PotentialBestPos = EnumPlayerGeneralPositions.GK;
            temp2 = calculateRating(p, temp2);
            temp1 = compareRatings(temp1, temp2);


            temp2.ActualBestPos = EnumPlayerGeneralPositions.SW;
            temp2.PotentialBestPos = EnumPlayerGeneralPositions.SW;
            temp2 = calculateRating(p, temp2);
            temp1 = compareRatings(temp1, temp2);
            

            temp2.ActualBestPos = EnumPlayerGeneralPositions.CB;
            temp2.PotentialBestPos = EnumPlayerGeneralPositions.CB;
            temp2 = calculateRating(p, temp2);
            temp1 = compareRatings(temp1, temp2);
            
            temp2.ActualBestPos = EnumPlayerGeneralPositions.FB;
            temp2.PotentialBestPos = EnumPlayerGeneralPositions.FB;
            temp2 = calculateRating(p, temp2);
            temp1 = compareRatings(temp1, temp2);
            
            temp2.ActualBestPos = EnumPlayerGeneralPositions.WB;
            temp2.PotentialBestPos = EnumPlayerGeneralPositions.WB;
            temp2 = calculateRating(p, temp2);
            temp1 = compareRatings(temp1, temp2);
            
            temp2.ActualBestPos = EnumPlayerGeneralPositions.DM;
            temp2.PotentialBestPos = EnumPlayerGeneralPositions.DM;
            temp2 = calculateRating(p, temp2);
            temp1 = compareRatings(temp1, temp2);
            
            temp2.ActualBestPos = EnumPlayerGeneralPositions.M;
            temp2.PotentialBestPos = EnumPlayerGeneralPositions.M;
            temp2 = calculateRating(p, temp2);
            temp1 = compareRatings(temp1, temp2);
            
            temp2.ActualBestPos = EnumPlayerGeneralPositions.AM;
            temp2.PotentialBestPos = EnumPlayerGeneralPositions.AM;
            temp2 = calculateRating(p, temp2);
            temp1 = compareRatings(temp1, temp2);
            
            temp2.ActualBestPos = EnumPlayerGeneralPositions.WG;
            temp2.PotentialBestPos = EnumPlayerGeneralPositions.WG;
            temp2 = calculateRating(p, temp2);
            temp1 = compareRatings(temp1, temp2);
            
            temp2.ActualBestPos = EnumPlayerGeneralPositions.FS;
            temp2.PotentialBestPos = EnumPlayerGeneralPositions.FS;
            temp2 = calculateRating(p, temp2);
            temp1 = compareRatings(temp1, temp2);
            
            temp2.ActualBestPos = EnumPlayerGeneralPositions.TS;
            temp2.PotentialBestPos = EnumPlayerGeneralPositions.TS;
            temp2 = calculateRating(p, temp2);
            temp1 = compareRatings(temp1, temp2);

            temp2.ActualBestPos = EnumPlayerGeneralPositions.WM;
            temp2.PotentialBestPos = EnumPlayerGeneralPositions.WM;
            temp2 = calculateRating(p, temp2);
            temp1 = compareRatings(temp1, temp2);

            return temp1;
        }

        /// <summary>
        /// Sets both positions to the requested one and scores that position alone, with no
        /// comparison against other positions.
        /// </summary>
        public PlayerRating getGeneralPositionRating(Player p, EnumPlayerGeneralPositions pos)
        {
            PlayerRating temp1 = new PlayerRating();

            switch (pos)
            {
                case EnumPlayerGeneralPositions.GK:
                    temp1.ActualBestPos = EnumPlayerGeneralPositions.GK;
                    temp1.PotentialBestPos = EnumPlayerGeneralPositions.GK;
                    break;
                case EnumPlayerGeneralPositions.SW:
                    temp1.ActualBestPos = EnumPlayerGeneralPositions.SW;
                    temp1.PotentialBestPos = EnumPlayerGeneralPositions.SW;
                    break;
                case EnumPlayerGeneralPositions.CB:
                    temp1.ActualBestPos = EnumPlayerGeneralPositions.CB;
                    temp1.PotentialBestPos = EnumPlayerGeneralPositions.CB;
                    break;
                case EnumPlayerGeneralPositions.FB:
                    temp1.ActualBestPos = EnumPlayerGeneralPositions.FB;
                    temp1.PotentialBestPos = EnumPlayerGeneralPositions.FB;
                    break;
                case EnumPlayerGeneralPositions.WB:
                    temp1.ActualBestPos = EnumPlayerGeneralPositions.WB;
                    temp1.PotentialBestPos = EnumPlayerGeneralPositions.WB;
                    break;
                case EnumPlayerGeneralPositions.DM:
                    temp1.ActualBestPos = EnumPlayerGeneralPositions.DM;
                    temp1.PotentialBestPos = EnumPlayerGeneralPositions.DM;
                    break;
                case EnumPlayerGeneralPositions.M:
                    temp1.ActualBestPos = EnumPlayerGeneralPositions.M;
                    temp1.PotentialBestPos = EnumPlayerGeneralPositions.M;
                    break;
                case EnumPlayerGeneralPositions.AM:
                    temp1.ActualBestPos = EnumPlayerGeneralPositions.AM;
                    temp1.PotentialBestPos = EnumPlayerGeneralPositions.AM;
                    break;
                case EnumPlayerGeneralPositions.WG:
                    temp1.ActualBestPos = EnumPlayerGeneralPositions.WG;
                    temp1.PotentialBestPos = EnumPlayerGeneralPositions.WG;
                    break;
                case EnumPlayerGeneralPositions.FS:
                    temp1.ActualBestPos = EnumPlayerGeneralPositions.FS;
                    temp1.PotentialBestPos = EnumPlayerGeneralPositions.FS;
                    break;
                case EnumPlayerGeneralPositions.TS:
                    temp1.ActualBestPos = EnumPlayerGeneralPositions.TS;
                    temp1.PotentialBestPos = EnumPlayerGeneralPositions.TS;
                    break;
                case EnumPlayerGeneralPositions.WM:
                    temp1.ActualBestPos = EnumPlayerGeneralPositions.WM;
                    temp1.PotentialBestPos = EnumPlayerGeneralPositions.WM;
                    break;
                default:
                    temp1.PotentialRating = 0;
                    temp1.ActualRating = 0;
                    break;
            }
            temp1 = calculateRating(p, temp1);
            
            return temp1;
        }

        /// <summary>
        /// Chooses the actual and potential winners independently, so the result can name different
        /// best positions for each. The strict greater-than sends ties to r2. The values are read
        /// through the rounding getters, so ratings that differ only past the second decimal place
        /// count as ties.
        /// </summary>
        private PlayerRating compareRatings(PlayerRating r1, PlayerRating r2)
        {
            PlayerRating temp = new PlayerRating();
            if (r1.ActualRating > r2.ActualRating)
            {
                temp.ActualRating = r1.ActualRating;
                temp.ActualBestPos = r1.ActualBestPos;
            }
            else
            {
                temp.ActualRating = r2.ActualRating;
                temp.ActualBestPos = r2.ActualBestPos;
            }
            if (r1.PotentialRating > r2.PotentialRating)
            {
                temp.PotentialRating = r1.PotentialRating;
                temp.PotentialBestPos = r1.PotentialBestPos;
            }
            else
            {
                temp.PotentialRating = r2.PotentialRating;
                temp.PotentialBestPos = r2.PotentialBestPos;
            }

            return temp;
        }

    }

    /// <summary>
    /// Holds two ratings and the position each was reached at; Scout fills it and reads it back.
    /// </summary>
    public class PlayerRating
    {
        private double actualRating;
        private double potentialRating;
        private ZalsaTia.GameObjects.EnumPlayerGeneralPositions actualBestPos;
        private ZalsaTia.GameObjects.EnumPlayerGeneralPositions potentialBestPos;

        /// <summary>
        /// The setter stores full precision, but every read, including the comparisons and the
        /// potential arithmetic in Scout, sees the value rounded to two decimal places.
        /// </summary>
        public double ActualRating
        {
            get { return Math.Round(actualRating, 2); }
            set { actualRating = value; }
        }
        public double PotentialRating
        {
            get { return Math.Round(potentialRating,2); }
            set { potentialRating = value; }
        }
        public EnumPlayerGeneralPositions ActualBestPos
        {
            get { return actualBestPos; }
            set { actualBestPos = value; }
        }
        public EnumPlayerGeneralPositions PotentialBestPos
        {
            get { return potentialBestPos; }
            set { potentialBestPos = value; }
        }

        /// <summary>
        /// Starting both ratings at −1 marks an unscored result, so in getBestRating the first
        /// computed rating replaces it.
        /// </summary>
        public PlayerRating()
        {
            actualRating = -1;
            potentialRating = -1;
        }
    }
}
