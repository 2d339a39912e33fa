/*
 * Scores how well a player fits each general pitch position and picks the positions with the
 * highest current and potential scores, both capped below 100. calculateRating reads the position
 * from the rating's ActualBestPos and loads a ScoutAttributes weight set for it. It then uses
 * reflection to match the player's attribute groups to weight properties of the same name and
 * builds the scores from them. getBestRating runs it for twelve positions in turn and keeps the
 * leaders through compareRatings, while getGeneralPositionRating runs it once for a requested
 * position. The class holds no state, so calls are independent.
 */
using System;
using ZalsaTia.GameObjects;
using System.Reflection;
using ZalsaTia.Settings;

namespace NORVATEC.GameClasses
{
    [Serializable]
    public class Scout
    {
        public Scout()
        {
        }
        
        /// <summary>
        /// Only pRating.ActualBestPos selects the weights; PotentialBestPos passes through
        /// untouched. Both ratings on pRating are overwritten, and the same object is returned.
        /// Each matched attribute adds value times weight to actualPositive when the weight is zero
        /// or above. When the weight is negative, it adds (-value) times weight to actualNegative,
        /// so with positive attribute values both sums grow. For example, value 15 with weight -3
        /// adds 45 to actualNegative.
        /// </summary>
        private PlayerRating calculateRating(Player p, PlayerRating pRating)
        {
            ScoutAttributes sa = new ScoutAttributes(pRating.ActualBestPos);
            Double actualNegative = 0;
            Double actualPositive = 0;

            if (p != null)
            {
                Type t = null;
                Type saProp = sa.GetType();

                // Attributes with no property of the same name on ScoutAttributes are skipped. The
                // unboxing casts require the attribute to be an sbyte and the weight a short, or
                // they throw InvalidCastException.
                t = p.GoalKeeperAttributes.GetType();
                foreach (var item in t.GetProperties())
                {
                    var pprop = saProp.GetProperty(item.Name);
                    if (pprop != null)
                    {
                        sbyte value = (sbyte)item.GetValue(p.GoalKeeperAttributes, null);
                        // When the configured multiplier is 5, the raw attribute is scaled by 5
                        // before weighting; with any other setting the raw value is used.
                        if (NORVATECSettings.Config.AttributesMultiplier == 5)
                            value *= 5;
                        short saValue = (short)pprop.GetValue(sa, null);
                        if (saValue >= 0)
                            actualPositive += value * saValue;
                        else
                            actualNegative += ((-value) * saValue);
                    }
                }
                // The hidden, mental, physical and technical groups repeat the same matching and
                // weighting into the same two sums.
                t = p.HiddenAttributes.GetType();
                foreach (var item in t.GetProperties())
                {
                    var pprop = saProp.GetProperty(item.Name);
                    if (pprop != null)
                    {
                        sbyte value = (sbyte)item.GetValue(p.HiddenAttributes, null);
                        if (NORVATECSettings.Config.AttributesMultiplier == 5)
                            value *= 5;
                        short saValue = (short)pprop.GetValue(sa, null);
                        if (saValue >= 0)
                            actualPositive += value * saValue;
                        else
                            actualNegative += ((-value) * saValue);
                    }
                }

                t = p.MentalAttributes.GetType();
                foreach (var item in t.GetProperties())
                {
                    var pprop = saProp.GetProperty(item.Name);
                    if (pprop != null)
                    {
                        sbyte value = (sbyte)item.GetValue(p.MentalAttributes, null);
                        if (NORVATECSettings.Config.AttributesMultiplier == 5)
                            value *= 5;
                        short saValue = (short)pprop.GetValue(sa, null);
                        if (saValue >= 0)
                            actualPositive += value * saValue;
                        else
                            actualNegative += ((-value) * saValue);
                    }
                }

                t = p.PhysicalAttributes.GetType();
                foreach (var item in t.GetProperties())
                {
                    var pprop = saProp.GetProperty(item.Name);
                    if (pprop != null)
                    {
                        sbyte value = (sbyte)item.GetValue(p.PhysicalAttributes, null);
                        if (NORVATECSettings.Config.AttributesMultiplier == 5)
                            value *= 5;
                        short saValue = (short)pprop.GetValue(sa, null);
                        if (saValue >= 0)
                            actualPositive += value * saValue;
                        else
                            actualNegative += ((-value) * saValue);
                    }
                }

                t = p.TechnicalAttributes.GetType();
                foreach (var item in t.GetProperties())
                {
                    var pprop = saProp.GetProperty(item.Name);
                    if (pprop != null)
                    {
                        sbyte value = (sbyte)item.GetValue(p.TechnicalAttributes, null);
                        if (NORVATECSettings.Config.AttributesMultiplier == 5)
                            value *= 5;
                        short saValue = (short)pprop.GetValue(sa, null);
                        if (saValue >= 0)
                            actualPositive += value * saValue;
                        else
                            actualNegative += ((-value) * saValue);
                    }
                }

                // Personality attributes are matched against the nested Personality weight object
                // instead, and they are always scaled by 5, whatever the multiplier setting.
                t = p.PersonalityAttributes.GetType();
                saProp = sa.Personality.GetType();
                foreach (var item in t.GetProperties())
                {
                    var pprop = saProp.GetProperty(item.Name);
                    if (pprop != null)
                    {
                        sbyte value = (sbyte)item.GetValue(p.PersonalityAttributes, null);
                        short saValue = (short)pprop.GetValue(sa.Personality, null);
                        value *= 5;
                        if (saValue >= 0)
                            actualPositive += value * saValue;
                        else
                            actualNegative += ((-value) * saValue);
                    }
                }
            }

            Double actualBestRating = 0;
            Double potentialBestRating = 0;

            // Each sum becomes a percentage of its maximum from the weight set, and a zero maximum
            // gives 0 for that part. The negative part scores inversely: actualNegative 100
            // against MaxNegValue 500 gives 100 - 20 + 5 = 85, and an actualNegative of 0 gives 105.
            if (actualPositive >= 0 && sa.MaxValue > 0)
                actualBestRating = ((actualPositive / sa.MaxValue) * (Double)100);
            else
                actualBestRating = 0;
            if (actualNegative > 0 && sa.MaxNegValue > 0)
                potentialBestRating = 100 - (((Double)actualNegative / sa.MaxNegValue) * (Double)100) + (Double)5;
            else if (actualNegative == 0)
                potentialBestRating = 100 + (Double)5;
            else
                potentialBestRating = 0;

            // Traced through: actualPositive 600 of MaxValue 1000 gives 60, and with the 85 above
            // the result is 60 * 0.9166 + 85 * 0.08333 ≈ 62.08.
            pRating.ActualRating = (actualBestRating * 0.9166) + (potentialBestRating * 0.08333);

            // Each point of gap between PA and CA adds 0.2: with PA 150 and CA 120, the 62.08
            // above becomes 68.08, and a PA below CA lowers the rating.
            pRating.PotentialRating = pRating.ActualRating + (p != null ? (p.PA - p.CA) * 0.2 : 0);

            // Both ratings are clamped to 99.99 when they reach 100 or more; nothing here sets a
            // lower bound.
            if (pRating.PotentialRating >= 100)
                pRating.PotentialRating = 99.99;
            if (pRating.ActualRating >= 100)
                pRating.ActualRating = 99.99;

            return pRating;
        }

        /// <summary>
        /// Function to get the best positional rating of the player
        /// </summary>
        /// <param name="p">Player</param>
        public PlayerRating getBestRating(Player p)
        {
            // firstBest starts as a fresh PlayerRating, and rate is one object reused for every
            // position. Because calculateRating overwrites both ratings and compareRatings copies
            // values into a new object, reusing rate never disturbs the current leader.
            PlayerRating firstBest = new PlayerRating();
            PlayerRating rate = new PlayerRating();
 
            // Each step sets the position to score, because calculateRating reads ActualBestPos to
            // pick the weights, and then folds the result into firstBest.
            rate.ActualBestPos = EnumPlayerGeneralPositions.GK;
            rate.PotentialBestPos = EnumPlayerGeneralPositions.GK;
            rate = this.calculateRating(p, rate);
            //Compare
            firstBest = compareRatings(firstBest, rate);

            rate.ActualBestPos = EnumPlayerGeneralPositions.SW;
            rate.PotentialBestPos = EnumPlayerGeneralPositions.SW;
            rate = this.calculateRating(p, rate);
            //Compare
            firstBest = compareRatings(firstBest, rate);
            
            rate.ActualBestPos = EnumPlayerGeneralPositions.CB;
            rate.PotentialBestPos = EnumPlayerGeneralPositions.CB;
            rate = this.calculateRating(p, rate);
            //Compare
            firstBest = compareRatings(firstBest, rate);
            
            rate.ActualBestPos = EnumPlayerGeneralPositions.FB;
            rate.PotentialBestPos = EnumPlayerGeneralPositions.FB;
            rate = this.calculateRating(p, rate);
            //Compare
            firstBest = compareRatings(firstBest, rate);

            rate.ActualBestPos = EnumPlayerGeneralPositions.WB;
            rate.PotentialBestPos = EnumPlayerGeneralPositions.WB;
            rate = this.calculateRating(p, rate);
            //Compare
            firstBest = compareRatings(firstBest, rate);

            rate.ActualBestPos = EnumPlayerGeneralPositions.DM;
            rate.PotentialBestPos = EnumPlayerGeneralPositions.DM;
            rate = this.calculateRating(p, rate);
            //Compare
            firstBest = compareRatings(firstBest, rate);

            rate.ActualBestPos = EnumPlayerGeneralPositions.M;
            rate.PotentialBestPos = EnumPlayerGeneralPositions.M;
            rate = this.calculateRating(p, rate);
            //Compare
            firstBest = compareRatings(firstBest, rate);

            rate.ActualBestPos = EnumPlayerGeneralPositions.AM;
            rate.PotentialBestPos = EnumPlayerGeneralPositions.AM;
            rate = this.calculateRating(p, rate);
            //Compare
            firstBest = compareRatings(firstBest, rate);

            rate.ActualBestPos = EnumPlayerGeneralPositions.WG;
            rate.PotentialBestPos = EnumPlayerGeneralPositions.WG;
            rate = this.calculateRating(p, rate);
            //Compare
            firstBest = compareRatings(firstBest, rate);

            rate.ActualBestPos = EnumPlayerGeneralPositions.FS;
            rate.PotentialBestPos = EnumPlayerGeneralPositions.FS;
            rate = this.calculateRating(p, rate);
            //Compare
            firstBest = compareRatings(firstBest, rate);

            rate.ActualBestPos = EnumPlayerGeneralPositions.TS;
            rate.PotentialBestPos = EnumPlayerGeneralPositions.TS;
            rate = this.calculateRating(p, rate);
            //Compare
            firstBest = compareRatings(firstBest, rate);

            // The current and potential leaders are chosen independently, so ActualBestPos and
            // PotentialBestPos may name different positions. compareRatings keeps its second
            // argument on a tie, so the later position in this order, GK through WM, wins equal
            // scores.
            rate.ActualBestPos = EnumPlayerGeneralPositions.WM;
            rate.PotentialBestPos = EnumPlayerGeneralPositions.WM;
            rate = this.calculateRating(p, rate);
            //Compare
            firstBest = compareRatings(firstBest, rate);

            return firstBest;
        }

        /// <summary>
        /// Gets the selected position rating of the player
        /// </summary>
        /// <param name="p">Player</param>
        /// <param name="pos">Position</param>
        /// <returns>PlayerRating</returns>
        public PlayerRating getGeneralPositionRating(Player p, EnumPlayerGeneralPositions pos)
        {
            // Each of the twelve listed positions copies pos into both position fields.
            PlayerRating firstBest = new PlayerRating();

            switch (pos)
            {
                case EnumPlayerGeneralPositions.GK:
                    firstBest.ActualBestPos = EnumPlayerGeneralPositions.GK;
                    firstBest.PotentialBestPos = EnumPlayerGeneralPositions.GK;
                    break;
                case EnumPlayerGeneralPositions.SW:
                    firstBest.ActualBestPos = EnumPlayerGeneralPositions.SW;
                    firstBest.PotentialBestPos = EnumPlayerGeneralPositions.SW;
                    break;
                case EnumPlayerGeneralPositions.CB:
                    firstBest.ActualBestPos = EnumPlayerGeneralPositions.CB;
                    firstBest.PotentialBestPos = EnumPlayerGeneralPositions.CB;
                    break;
                case EnumPlayerGeneralPositions.FB:
                    firstBest.ActualBestPos = EnumPlayerGeneralPositions.FB;
                    firstBest.PotentialBestPos = EnumPlayerGeneralPositions.FB;
                    break;
                case EnumPlayerGeneralPositions.WB:
                    firstBest.ActualBestPos = EnumPlayerGeneralPositions.WB;
                    firstBest.PotentialBestPos = EnumPlayerGeneralPositions.WB;
                    break;
                case EnumPlayerGeneralPositions.DM:
                    firstBest.ActualBestPos = EnumPlayerGeneralPositions.DM;
                    firstBest.PotentialBestPos = EnumPlayerGeneralPositions.DM;
                    break;
                case EnumPlayerGeneralPositions.M:
                    firstBest.ActualBestPos = EnumPlayerGeneralPositions.M;
                    firstBest.PotentialBestPos = EnumPlayerGeneralPositions.M;
                    break;
                case EnumPlayerGeneralPositions.AM:
                    firstBest.ActualBestPos = EnumPlayerGeneralPositions.AM;
                    firstBest.PotentialBestPos = EnumPlayerGeneralPositions.AM;
                    break;
                case EnumPlayerGeneralPositions.WG:
                    firstBest.ActualBestPos = EnumPlayerGeneralPositions.WG;
                    firstBest.PotentialBestPos = EnumPlayerGeneralPositions.WG;
                    break;
                case EnumPlayerGeneralPositions.FS:
                    firstBest.ActualBestPos = EnumPlayerGeneralPositions.FS;
                    firstBest.PotentialBestPos = EnumPlayerGeneralPositions.FS;
                    break;
                case EnumPlayerGeneralPositions.TS:
                    firstBest.ActualBestPos = EnumPlayerGeneralPositions.TS;
                    firstBest.PotentialBestPos = EnumPlayerGeneralPositions.TS;
                    break;
                case EnumPlayerGeneralPositions.WM:
                    firstBest.ActualBestPos = EnumPlayerGeneralPositions.WM;
                    firstBest.PotentialBestPos = EnumPlayerGeneralPositions.WM;
                    break;
                // Any other value leaves the positions as a fresh PlayerRating holds them. The
                // zeros set here do not last, because calculateRating always assigns both ratings.
                default:
                    firstBest.PotentialRating = 0;
                    firstBest.ActualRating = 0;
                    break;
            }

            firstBest = this.calculateRating(p, firstBest);

            return firstBest;
        }
        
        /// <summary>
        /// Function to compare two Ratings and to send back the best one
        /// </summary>
        /// <param name="r1">Rating1</param>
        /// <param name="r2">Rating2</param>
        private PlayerRating compareRatings(PlayerRating r1, PlayerRating r2)
        {
            // A new object receives copies of the four fields, so the result never aliases either
            // input. Strict greater-than means r2 wins ties: ratings of 70 and 70 return r2's
            // position. Actual and potential are compared separately, so the result can pair r1's
            // actual with r2's potential.
            PlayerRating bestRating = new PlayerRating();

            if (r1.ActualRating > r2.ActualRating)
            {
                bestRating.ActualRating = r1.ActualRating;
                bestRating.ActualBestPos = r1.ActualBestPos;
            }
            else
            {
                bestRating.ActualRating = r2.ActualRating;
                bestRating.ActualBestPos = r2.ActualBestPos;
            }
            if (r1.PotentialRating > r2.PotentialRating)
            {
                bestRating.PotentialRating = r1.PotentialRating;
                bestRating.PotentialBestPos = r1.PotentialBestPos;
            }
            else
            {
                bestRating.PotentialRating = r2.PotentialRating;
                bestRating.PotentialBestPos = r2.PotentialBestPos;
            }

            return bestRating;
        }
    }
}
