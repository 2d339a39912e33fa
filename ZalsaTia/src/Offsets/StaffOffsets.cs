/*
 * Holds the offsets of fields inside a staff record, plus StaffLength, in static fields. One of
 * six setters overwrites them for the running game version and platform before records are read.
 * setDefaultValues restores the initializer layout, and the other setters cover FM 11 and FM 12
 * builds on Windows and Mac. Offsets are added to a record's base address, so with a record at
 * 0x2000 and the FM 12.0.1 layout, HomeReputation lies at 0x2038. No FM 12 value for DateOfBirth
 * stands in the code, so the FM 12 setters apply the FM 11 layout's 0x7C.
 */
namespace ZalsaTia.Offsets
{
    public sealed class StaffOffsets
    {
        /// <summary>
        /// Matches the field initializers value for value, so calling it undoes any version setter
        /// completely.
        /// </summary>
        public static void setDefaultValues()
        {
            SkillsAdress = 0x08;
            KnowledgeTotal = 0x08;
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
        }

        /// <summary>
        /// Differs from the defaults in several places. KnowledgeTotal drops to 0x04, DateOfBirth
        /// moves to 0x7C ahead of PersonalityAttributes, and Team moves from 0xC0 to 0x130.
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

            NationalTeam = 0x12C;
            Team = 0x130;
            StaffRolesAddress = 0x138;
            ContractPointer = 0xDC;
            NationJobType = 0x14A;
            JobType = 0x14B;
            StaffLength = 0x154;
        }

        /// <summary>
        /// Same as setFM_11_0_0, except that PersonMemoryAddress is at 0x50 and StaffLength is
        /// 0x14C.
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

        /// <summary>
        /// Tendencies moves to 0x30, ahead of the reputations. That pushes the reputations,
        /// coaching ability and formations up by 4 from the FM 11 layout, for example
        /// HomeReputation from 0x30 to 0x34. SkillsAdress and KnowledgeTotal both sit at 0x04 here.
        /// </summary>
        public static void setMAC_FM_12_0_1()
        {
            KnowledgeTotal = 0x04;
            SkillsAdress = 0x04;
            KnowledgeAddress = 0x20;

            Tendencies = 0x30;
            HomeReputation = 0x34;
            CurrentReputation = 0x36;
            WorldReputation = 0x38;
            CurrentCoachingAbility = 0x3A;
            PotentialCoachingAbility = 0x3C;

            PreferedFormation = 0x40;
            SecondPreferedFormation = 0x41;
            DefensiveFormation = 0x42;
            AttackingFormation = 0x43;

            PersonMemoryAddress = 0x48;
            PersonalityAttributes = 0xAC;
            RelationsAddress = 0xB0;
            DateOfBirth = 0x7C;

            ContractPointer = 0xD8;
            NationalTeam = 0x144;
            Team = 0x148;
            StaffRolesAddress = 0x150;
            NationJobType = 0x162;
            JobType = 0x163;
            StaffLength = 0x14C;
        }

        /// <summary>
        /// The Windows FM 12.0.1 layout puts Tendencies at 0x24, below the reputations at 0x38. It
        /// places the team and job fields higher than the Mac layout does, for example Team at
        /// 0x180 against 0x148.
        /// </summary>
        public static void setFM_12_0_1()
        {            
            KnowledgeTotal = 0x04;
            SkillsAdress = 0x08;
            KnowledgeAddress = 0x18;

            Tendencies = 0x24;
            HomeReputation = 0x38;
            CurrentReputation = 0x3A;
            WorldReputation = 0x3C;
            CurrentCoachingAbility = 0x3E;
            PotentialCoachingAbility = 0x40;

            PreferedFormation = 0x44;
            SecondPreferedFormation = 0x45;
            DefensiveFormation = 0x46;
            AttackingFormation = 0x47;

            PersonMemoryAddress = 0x50;
            PersonalityAttributes = 0xC4;
            RelationsAddress = 0xC8;
            DateOfBirth = 0x7C;

            ContractPointer = 0xF0;
            NationalTeam = 0x17C;
            Team = 0x180;
            StaffRolesAddress = 0x188;
            NationJobType = 0x19A;
            JobType = 0x19B;
            StaffLength = 0x14C;
        }

        /// <summary>
        /// Keeps the order of setFM_12_0_1, but every field from PersonalityAttributes on sits 4
        /// bytes lower, so Team 0x180 becomes 0x17C. StaffLength becomes 0x148.
        /// </summary>
        public static void setFM_12_1_0()
        {
            KnowledgeTotal = 0x04;
            SkillsAdress = 0x08;
            KnowledgeAddress = 0x18;

            Tendencies = 0x24;
            HomeReputation = 0x38;
            CurrentReputation = 0x3A;
            WorldReputation = 0x3C;
            CurrentCoachingAbility = 0x3E;
            PotentialCoachingAbility = 0x40;

            PreferedFormation = 0x44;
            SecondPreferedFormation = 0x45;
            DefensiveFormation = 0x46;
            AttackingFormation = 0x47;

            PersonMemoryAddress = 0x50;
            PersonalityAttributes = 0xC0;
            RelationsAddress = 0xC4;
            DateOfBirth = 0x7C;

            ContractPointer = 0xEC;
            NationalTeam = 0x178;
            Team = 0x17C;
            StaffRolesAddress = 0x184;
            NationJobType = 0x196;
            JobType = 0x197;
            StaffLength = 0x148;
        }

        public static byte SkillsAdress = 0x08;        
        public static byte KnowledgeTotal = 0x08;        
        public static byte KnowledgeAddress = 0x20;
        
        public static byte HomeReputation = 0x30;
        public static byte CurrentReputation = 0x32;
        public static byte WorldReputation = 0x34;
        public static byte CurrentCoachingAbility = 0x36;
        public static byte PotentialCoachingAbility = 0x38;
        
        public static byte PersonMemoryAddress = 0x44;
        public static short PersonalityAttributes = 0x9C;
        public static short RelationsAddress = 0xA0;
        public static byte DateOfBirth = 0xB0;
        
        public static short NationalTeam = 0xBC;
        public static short Team = 0xC0;
        public static short StaffRolesAddress = 0xC4;
        public static short ContractPointer = 0xEC;
        /// <summary>
        /// These are short because values up to 0x19B in the FM 12 layouts do not fit in a byte.
        /// </summary>
        public static short NationJobType = 0x137;
        public static short JobType = 0x138;
        public static short StaffLength = 0x140;
        
        public static byte PreferedFormation = 0x3C;
        public static byte SecondPreferedFormation = 0x3D;
        public static byte DefensiveFormation = 0x3E;
        public static byte AttackingFormation = 0x3F;
        public static byte Tendencies = 0x2C;
    }
}
