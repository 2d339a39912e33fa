/*
 * Holds eleven goalkeeping values as plain signed-byte auto-properties, each limited to -128
 * through 127; the class does no memory access and only carries what other code assigns.
 */
using System;

namespace ZalsaTia.StaticObjects
{
    public class GoalKeeperAttributes
    {
        public SByte AerialAbility { get; set; }
        public SByte CommandOfArea { get; set; }
        public SByte Communication { get; set; }
        public SByte Eccentricity { get; set; }
        public SByte Handling { get; set; }
        public SByte Kicking { get; set; }
        public SByte OneOnOnes { get; set; }
        public SByte Reflexes { get; set; }
        public SByte RushingOut { get; set; }
        public SByte TendencyToPunch { get; set; }
        public SByte Throwing { get; set; }
    }
}
