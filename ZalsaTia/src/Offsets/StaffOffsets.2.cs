/*
 * Holds staff-layout positions in StaffOffsets, which three setters overwrite, and a second class,
 * StaffSkillOffsets, of fixed positions with no setter. Each StaffOffsets setter assigns every
 * field, so its result does not depend on earlier calls, and setDefaultValues restores the
 * initializers exactly. Fields that reach 0x100 or more in any layout are declared short. The rest
 * are byte, which caps them at 0xFF.
 */
namespace ZalsaTia.Offsets
{
    public sealed class StaffOffsets
    {
        public static void setDefaultValues()
        {
            SkillsAdress = 0x08;

            // KnowledgeTotal is 0x08 only in this layout, the same number as SkillsAdress. Both
            // 11.x setters use 0x04.
            KnowledgeTotal = 0x08;
            KnowledgeAddress = 0x20;
            HomeReputation = 0x30;
            CurrentReputation = 0x32;
            WorldReputation = 0x34;

            CurrentCoachingAbility = 0x36;
            PotentialCoachingAbility = 0x38;

            PersonMemoryAddress = 0x44;

            // Here PersonalityAttributes and RelationsAddress come before DateOfBirth (0x9C, 0xA0,
            // 0xB0). Both 11.x setters move DateOfBirth ahead of them, to 0x7C.
            PersonalityAttributes = 0x9C;
            RelationsAddress = 0xA0;
            DateOfBirth = 0xB0;

            NationalTeam = 0xBC;
            Team = 0xC0;

            StaffRolesAddress = 0xC4;


            ContractPointer = 0xEC;

            NationJobType = 0x137;
            JobType = 0x138;

            StaffLength = 0x140;

            PreferedFormation = 0x3C;
            SecondPreferedFormation = 0x3D;

            DefensiveFormation = 0x3E;
            AttackingFormation = 0x3F;
            Tendencies = 0x2C;
        }

        /// <summary>
        /// Against setDefaultValues, this changes KnowledgeTotal and every field declared from
        /// PersonalityAttributes through StaffLength. SkillsAdress, KnowledgeAddress, the
        /// reputations, the coaching abilities, Tendencies, the formations and PersonMemoryAddress
        /// keep the default numbers.
        /// </summary>
        public static void setFM_11_0_0()
        {
            SkillsAdress = 0x08;

            KnowledgeTotal = 0x04;
            KnowledgeAddress = 0x20;
            HomeReputation = 0x30;
            CurrentReputation = 0x32;
            WorldReputation = 0x34;

            CurrentCoachingAbility = 0x36;
            PotentialCoachingAbility = 0x38;

            Tendencies = 0x2C;

            PreferedFormation = 0x3C;
            SecondPreferedFormation = 0x3D;

            DefensiveFormation = 0x3E;
            AttackingFormation = 0x3F;

            PersonMemoryAddress = 0x44;

            PersonalityAttributes = 0xB0;
            RelationsAddress = 0xB4;
            DateOfBirth = 0x7C;


            // NationalTeam and Team stay four bytes apart in every layout: 0xBC and 0xC0 by
            // default, 0x12C and 0x130 in 11.x.
            NationalTeam = 0x12C;
            Team = 0x130;

            StaffRolesAddress = 0x138;


            ContractPointer = 0xDC;

            // JobType is always one byte past NationJobType.
            NationJobType = 0x14A;
            JobType = 0x14B;

            StaffLength = 0x154;
        }

        /// <summary>
        /// This matches setFM_11_0_0 except for PersonMemoryAddress (0x50 instead of 0x44) and
        /// StaffLength (0x14C instead of 0x154).
        /// </summary>
        public static void setMAC_FM_11_2_1()
        {
            SkillsAdress = 0x08;

            KnowledgeTotal = 0x04;
            KnowledgeAddress = 0x20;
            HomeReputation = 0x30;
            CurrentReputation = 0x32;
            WorldReputation = 0x34;

            CurrentCoachingAbility = 0x36;
            PotentialCoachingAbility = 0x38;

            Tendencies = 0x2C;

            PreferedFormation = 0x3C;
            SecondPreferedFormation = 0x3D;

            DefensiveFormation = 0x3E;
            AttackingFormation = 0x3F;

            PersonMemoryAddress = 0x50;

            PersonalityAttributes = 0xB0;
            RelationsAddress = 0xB4;
            DateOfBirth = 0x7C;

            NationalTeam = 0x12C;
            Team = 0x130;

            StaffRolesAddress = 0x138;


            ContractPointer = 0xDC;

            NationJobType = 0x14A;
            JobType = 0x14B;

            StaffLength = 0x14C;
        }

        //Shared
        public static byte SkillsAdress = 0x08;

        public static byte KnowledgeTotal = 0x08;
        public static byte KnowledgeAddress = 0x20;
        public static byte HomeReputation = 0x30;
        public static byte CurrentReputation = 0x32;
        public static byte WorldReputation = 0x34;

        public static byte CurrentCoachingAbility = 0x36;
        public static byte PotentialCoachingAbility = 0x38;

        public static byte PersonMemoryAddress = 0x44;

        public static byte PersonalityAttributes = 0x9C;
        public static byte RelationsAddress = 0xA0;
        public static byte DateOfBirth = 0xB0;

        public static short NationalTeam = 0xBC;
        public static short Team = 0xC0;

        public static short StaffRolesAddress = 0xC4;


        /// <summary>
        /// ContractPointer can stay byte because its largest value, 0xEC, fits.
        /// </summary>
        public static byte ContractPointer = 0xEC;

        public static short NationJobType = 0x137;
        public static short JobType = 0x138;

        public static short StaffLength = 0x140;
        public static byte PreferedFormation = 0x3C;
        public static byte SecondPreferedFormation = 0x3D;
        public static byte DefensiveFormation = 0x3E;
        public static byte AttackingFormation = 0x3F;
        public static byte Tendencies = 0x2C;
    }

    /// <summary>
    /// Fixed byte positions with no setter, so every layout shares them. Manager through
    /// FitnessCoach take 0 to 6. Each of 0x20 to 0x27 except 0x23 names one field from the manager
    /// group and one from the coach group, for example LevelOfDiscipline and CoachAdaptability at
    /// 0x20. 0x23 names both CoachPressure and CoachMarking.
    /// </summary>
    class StaffSkillOffsets
    {
        //This is General
        public static byte Manager = 0x00;
        public static byte AssistantManager = 0x01;
        public static byte Coach = 0x02;
        public static byte Physio = 0x03;
        public static byte Scout = 0x04;
        public static byte GoalkeepingCoach = 0x05;
        public static byte FitnessCoach = 0x06;


        //Appear on Manager
        public static byte Attacking = 0x1c;
        /// <summary>
        /// The manager-group values are listed out of order. Sorted, they cover 0x1C to 0x35 except
        /// 0x23.
        /// </summary>
        public static byte Adaptability = 0x1e;
        public static byte Directness = 0x1f;
        public static byte Business = 0x1d;
        public static byte LevelOfDiscipline = 0x20;
        public static byte FreeRoles = 0x21;
        public static byte Interference = 0x22;
        public static byte OffSide = 0x24;
        public static byte Patience = 0x25;
        public static byte Pressing = 0x26;
        public static byte Resources = 0x27;
        public static byte WorkingWithYoungsters = 0x28;
        public static byte BuyingPlayers = 0x2A;
        public static byte MindGames = 0x2B;
        public static byte Determination = 0x29;
        public static byte SittingBack = 0x2C;
        public static byte UseOfPlaymaker = 0x2D;
        public static byte UseOfSubstitutions = 0x2E;
        public static byte Depth = 0x2F;
        public static byte Flamboyancy = 0x30;
        public static byte Flexibility = 0x31;
        public static byte HardnessOfTraining = 0x32;
        public static byte SquadRotation = 0x33;
        public static byte Tempo = 0x34;
        public static byte Width = 0x35;


        //Appear on Coach
        public static byte JudgingPlayerAbility = 0x38;
        /// <summary>
        /// The fourteen coaching items fill 0x36 to 0x43, one byte each. The eight Coach-prefixed
        /// traits fill 0x20 to 0x27 in SkillOffsets' order, from Adaptability to Controversy.
        /// </summary>
        public static byte JudgingPlayerPotential = 0x39;
        public static byte ManManagement = 0x3A;
        public static byte Motivating = 0x3B;
        public static byte Physiotherapy = 0x3C;
        public static byte TacticalKnowledge = 0x3D;
        public static byte CoachAdaptability = 0x20;
        public static byte CoachAmbition = 0x21;
        public static byte CoachLoyalty = 0x22;
        public static byte CoachPressure = 0x23;
        public static byte CoachProfessionalism = 0x24;
        public static byte CoachSportsmanship = 0x25;
        public static byte CoachTemperament = 0x26;
        public static byte CoachControversy = 0x27;
        public static byte CoachingAttacking = 0x3E;
        public static byte CoachingDefending = 0x3F;
        public static byte CoachingFitness = 0x40;
        public static byte CoachingGoalkeepers = 0x37;
        public static byte CoachingMental = 0x41;
        public static byte CoachingTactical = 0x43;
        public static byte CoachingTechnical = 0x42;
        public static byte CoachingPlayer = 0x36;
        public static byte CoachMarking = 0x23;
    }
}
