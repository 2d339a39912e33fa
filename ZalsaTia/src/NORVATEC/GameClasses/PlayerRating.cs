/*
 * Holds actual and potential ratings with the best position for each. The ratings start at -1 and
 * are read back rounded to two decimals, and both best positions start at the enum's zero value.
 */
using ZalsaTia.GameObjects;
using System;

namespace NORVATEC.GameClasses
{
    public class PlayerRating
    {
        double actualRating;
        double potentialRating;
        EnumPlayerGeneralPositions actualBestPos;
        EnumPlayerGeneralPositions potentialBestPos;

        public double ActualRating
        {
            // Only the getter rounds, so the field keeps full precision: storing 3.14159 returns
            // 3.14, and the -1 default reads back as -1.
            get { return Math.Round(this.actualRating,2); }
            set { this.actualRating = value; }
        }

        public double PotentialRating
        {
            get { return Math.Round(this.potentialRating,2); }
            set { this.potentialRating = value; }
        }

        public EnumPlayerGeneralPositions ActualBestPos
        {
            get { return this.actualBestPos; }
            set { this.actualBestPos = value; }
        }

        public EnumPlayerGeneralPositions PotentialBestPos
        {
            get { return this.potentialBestPos; }
            set { this.potentialBestPos = value; }
        }


        public PlayerRating()
        {
            this.actualRating = -1;
            this.potentialRating = -1;
        }



    }
}
