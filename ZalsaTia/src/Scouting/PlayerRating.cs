/*
 * Holds a scouting result for one player in plain managed fields rather than in game memory. It
 * records the player's address, the actual and potential ratings, and the best general position
 * for each. Both ratings start at -1 until a caller sets them.
 */
using System;
using ZalsaTia.GameObjects;
using ZalsaTia.Offsets;
using ZalsaTia.DataManagment;
using System.Xml.Serialization;

namespace ZalsaTia.Scouting
{
    public class PlayerRating
    {
        public PlayerRating()
        {
            actualRating = -1;
            potentialRating = -1;
        }

        private double actualRating;
        private double potentialRating;
        private EnumPlayerGeneralPositions _ActualBestPos;
        private EnumPlayerGeneralPositions _PotentialBestPos;

        private int _PlayerMemoryAddress;
        public int PlayerMemoryAddress
        {
            get { return _PlayerMemoryAddress; }
            set { _PlayerMemoryAddress = value; }
        }

        public double ActualRating
        {
            // The field keeps full precision and only the getter rounds. A stored 3.14159 is
            // returned as 3.14, and an unset rating is returned as -1.
            get { return Math.Round(actualRating, 2); }
            set { actualRating = value; }
        }

        public double PotentialRating
        {
            get { return Math.Round(potentialRating, 2); }
            set { potentialRating = value; }
        }

        public EnumPlayerGeneralPositions ActualBestPos
        {
            get
            {
                return _ActualBestPos;
            }
            set
            {
                _ActualBestPos = value;
            }
        }

        public EnumPlayerGeneralPositions PotentialBestPos
        {
            get
            {
                return _PotentialBestPos;
            }
            set
            {
                _PotentialBestPos = value;
            }
        }
    }
}
