/*
 * Holds one sbyte rating for each of fifteen pitch positions, goalkeeper and sweeper included, as
 * plain settable properties with no checks or logic.
 */
namespace ZalsaTia.StaticObjects
{
    /// <summary>
    /// Each value defaults to zero and may hold anything from -128 to 127, because nothing here
    /// limits the range.
    /// </summary>
    public class NewPositions
    {
        public sbyte Sweeper { get; set; }

        public sbyte Goalkeeper { get; set; }

        public sbyte AttackerCentral { get; set; }

        public sbyte AttackingMidCentral { get; set; }

        public sbyte AttackingMidLeft { get; set; }

        public sbyte AttackingMidRight { get; set; }

        public sbyte DefenderCentral { get; set; }

        public sbyte DefenderLeft { get; set; }

        public sbyte DefenderRight { get; set; }

        public sbyte DefensiveMidfielderCentral { get; set; }

        public sbyte MidfielderCentral { get; set; }

        public sbyte MidfielderLeft { get; set; }

        public sbyte MidfielderRight { get; set; }

        public sbyte WingBackLeft { get; set; }

        public sbyte WingBackRight { get; set; }
    }
}
