/*
 * Holds byte offsets for staff roles and staff skills as shared static fields; the initializers
 * give one layout and setFM_12_0_1 overwrites them with another. Because the fields are static and
 * mutable, every reader sees whichever layout was applied last. The method must therefore run
 * before any lookup that needs its values, and nothing here restores the initial ones. The class
 * has no access modifier, so it is internal to its assembly.
 */
namespace ZalsaTia.Offsets
{
    class StaffSkillOffsets
    {
        /// <summary>
        /// Every assignment is a constant, so calling it more than once gives the same result. Each
        /// skill moves up by exactly 4 from its initializer: for example, Attacking 28 becomes 32
        /// and CoachingTactical 67 becomes 71.
        /// </summary>
        public static void setFM_12_0_1()
        {
            // Role indices 0 to 6 are reassigned the values they already start with, so only the
            // skill entries differ between the layouts.
            Manager = 0;
            AssistantManager = 1;
            Coach = 2;
            Physio = 3;
            Scout = 4;
            GoalkeepingCoach = 5;
            FitnessCoach = 6;

            // Entries here are ordered by offset but the declarations below are alphabetical, so
            // compare the two layouts by name rather than by position.
            Attacking                = 32;
            Business                 = 33;
            Adaptability             = 34;
            Directness               = 35;
            CoachAdaptability        = 36;
            // Pairs such as CoachAdaptability and LevelOfDiscipline share one offset, 36 here and
            // 32 by default, so both names read the same byte. Keeping each pair equal preserves
            // the shift of 4.
            LevelOfDiscipline        = 36;
            CoachAmbition            = 37;
            FreeRoles                = 37;
            CoachLoyalty             = 38;
            Interference             = 38;
            CoachMarking             = 39;
            CoachPressure            = 39;
            CoachProfessionalism     = 40;
            OffSide                  = 40;
            CoachSportsmanship       = 41;
            Patience                 = 41;
            CoachTemperament         = 42;
            Pressing                 = 42;
            CoachControversy         = 43;
            Resources                = 43;
            WorkingWithYoungsters    = 44;
            Determination            = 45;
            BuyingPlayers            = 46;
            MindGames                = 47;
            SittingBack              = 48;
            UseOfPlaymaker           = 49;
            UseOfSubstitutions       = 50;
            Depth                    = 51;
            Flamboyancy              = 52;
            Flexibility              = 53;
            HardnessOfTraining       = 54;
            SquadRotation            = 55;
            Tempo                    = 56;
            Width                    = 57;
            CoachingPlayer           = 58;
            CoachingGoalkeepers      = 59;
            JudgingPlayerAbility     = 60;
            JudgingPlayerPotential   = 61;
            ManManagement            = 62;
            Motivating               = 63;
            Physiotherapy            = 64;
            TacticalKnowledge        = 65;
            CoachingAttacking        = 66;
            CoachingDefending        = 67;
            CoachingFitness          = 68;
            CoachingMental           = 69;
            CoachingTechnical        = 70;
            CoachingTactical         = 71;
        }

        /// <summary>
        /// Initial layout, used until setFM_12_0_1 runs; all fields are byte, so no offset can
        /// exceed 255.
        /// </summary>
        public static byte Manager = 0;
        public static byte AssistantManager = 1;
        public static byte Coach = 2;
        public static byte Physio = 3;
        public static byte Scout = 4;
        public static byte GoalkeepingCoach = 5;
        public static byte FitnessCoach = 6;

        public static byte Adaptability = 30;
        public static byte Attacking = 28;
        public static byte Business = 29;
        public static byte BuyingPlayers = 42;
        public static byte CoachAdaptability = 32;
        public static byte CoachAmbition = 33;
        public static byte CoachControversy = 39;
        public static byte CoachingAttacking = 62;
        public static byte CoachingDefending = 63;
        public static byte CoachingFitness = 64;
        public static byte CoachingGoalkeepers = 55;
        public static byte CoachingMental = 65;
        public static byte CoachingPlayer = 54;
        public static byte CoachingTactical = 67;
        public static byte CoachingTechnical = 66;
        public static byte CoachLoyalty = 34;
        public static byte CoachMarking = 35;
        /// <summary>
        /// CoachMarking and CoachPressure hold the same value in both layouts: 35 here and 39 after
        /// the method runs.
        /// </summary>
        public static byte CoachPressure = 35;
        public static byte CoachProfessionalism = 36;
        public static byte CoachSportsmanship = 37;
        public static byte CoachTemperament = 38;
        public static byte Depth = 47;
        public static byte Determination = 41;
        public static byte Directness = 31;
        public static byte Flamboyancy = 48;
        public static byte Flexibility = 49;
        public static byte FreeRoles = 33;
        public static byte HardnessOfTraining = 50;
        public static byte Interference = 34;
        public static byte JudgingPlayerAbility = 56;
        public static byte JudgingPlayerPotential = 57;
        public static byte LevelOfDiscipline = 32;
        public static byte ManManagement = 58;
        public static byte MindGames = 43;
        public static byte Motivating = 59;
        public static byte OffSide = 36;
        public static byte Patience = 37;
        public static byte Physiotherapy = 60;
        public static byte Pressing = 38;
        public static byte Resources = 39;
        public static byte SittingBack = 44;
        public static byte SquadRotation = 51;
        public static byte TacticalKnowledge = 61;
        public static byte Tempo = 52;
        public static byte UseOfPlaymaker = 45;
        public static byte UseOfSubstitutions = 46;
        public static byte Width = 53;
        public static byte WorkingWithYoungsters = 40;
    }
}
