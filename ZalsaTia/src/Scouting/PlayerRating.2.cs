/*
 * Holds one player's rating results: an actual and a potential rating, the best position for each,
 * and, in PlayerRating only, an integer memory address. Both classes store ratings unrounded,
 * round them only when read, and start both ratings at -1.
 */
using System;
using ZalsaTia.GameObjects;

namespace ZalsaTia.Scouting
{
    public class PlayerRating
    {
        double actualRating;
        double potentialRating;
        EnumPlayerGeneralPositions _ActualBestPos;
        EnumPlayerGeneralPositions _PotentialBestPos;
        int _PlayerMemoryAddress;
        
                
        public int PlayerMemoryAddress
        {
            get { return _PlayerMemoryAddress; }
            set { _PlayerMemoryAddress = value; }
        }

        public double ActualRating
        {
            // Rounds on every read to two decimals, so a stored 72.456 reads back as 72.46, while
            // the field keeps the full value.
            get { return Math.Round(this.actualRating, 2); }
            set { this.actualRating = value; }
        }
        public double PotentialRating
        {
            get { return Math.Round(potentialRating, 2); }
            set { this.potentialRating = value; }
        }
        public EnumPlayerGeneralPositions ActualBestPos
        {
            get { return _ActualBestPos; }
            set { _ActualBestPos = value; }
        }
        public EnumPlayerGeneralPositions PotentialBestPos
        {
            get { return _PotentialBestPos; }
            set { _PotentialBestPos = value; }
        }
        public PlayerRating()
        {
            // Ratings start at -1, and the getters return -1 unchanged until a setter runs.
            this.actualRating = -1;
            this.potentialRating = -1;
        }
    }

    public class PlayerPositionalRating
    {
        double actualRating;
        double potentialRating;

        public double ActualRating
        {
            get { return Math.Round(this.actualRating, 2); }
            set { this.actualRating = value; }
        }
        public double PotentialRating
        {
            get { return Math.Round(potentialRating, 2); }
            set { this.potentialRating = value; }
        }
        /// <summary>
        /// Unlike PlayerRating, the best positions here use EnumPlayerPositions rather than the
        /// general position enum, and there is no memory address.
        /// </summary>
        public EnumPlayerPositions ActualBestPos { get; set; }
        public EnumPlayerPositions PotentialBestPos { get; set; }
        public PlayerPositionalRating()
        {
            this.actualRating = -1;
            this.potentialRating = -1;
        }
    }
}
