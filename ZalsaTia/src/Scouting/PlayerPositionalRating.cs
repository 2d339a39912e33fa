/*
 * Holds one player's scouting result: a current and a potential rating, each paired with the
 * position where it applies. Both ratings start at -1 until set. The getters round to two
 * decimals, while the stored field keeps full precision.
 */
using ZalsaTia.GameObjects;
using System;
using System.Runtime.Serialization.Json;
using System.Windows;

namespace ZalsaTia.Scouting
{
    public class PlayerPositionalRating
    {
        private double actualRating;
        public double ActualRating
        {
            get
            {
                // Rounding happens on each read, so a stored 3.14159 reads back as 3.14, and the
                // unset -1 reads back unchanged.
                return Math.Round(actualRating, 2);
            }
            set
            {
                actualRating = value;
            }
        }
        private double potentialRating;
        public double PotentialRating
        {
            get
            {
                return Math.Round(potentialRating, 2);
            }
            set
            {
                potentialRating = value;
            }
        }
        public ZalsaTia.GameObjects.EnumPlayerPositions ActualBestPos { get; set; }
        public ZalsaTia.GameObjects.EnumPlayerPositions PotentialBestPos { get; set; }

        public PlayerPositionalRating()
        {

            actualRating = -1;
            potentialRating = -1;
        }


    }
}
