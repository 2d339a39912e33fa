/*
 * Stores the offsets used to read a manager's data as static Int16 values. These can be negative,
 * such as ManagerAddress at -656, which a byte could not hold. Each version setter overwrites them
 * in place, and the 12.x setters reuse the 11.2.0 table. MediaHandling gets a value only from
 * setFM_11_0_0 and setFM_11_2_0, and MentalAttributes only from setFM_11_2_0. setDefaultValues and
 * setFM_10_2_0 do not reset either field, so after an 11.x setter both keep their 11.x values.
 */
using System;

namespace ZalsaTia.Offsets
{
    public sealed class GamerOffsets
    {
        /// <summary>
        /// The reputation, CA and PA entries sit at fixed distances from ManagerAddress. In this
        /// layout HomeReputation is 48 past it (-656 + 48 = -608), and CA and PA are 2 apart.
        /// </summary>
        public static Int16 ManagerAddress = -656;
        public static Int16 SkillsAdress = -648;
        public static Int16 HomeReputation = -608;
        public static Int16 CurrentReputation = -606;
        public static Int16 WorldReputation = -604;
        public static Int16 CA = -602;
        public static Int16 PA = -600;
        /// <summary>
        /// These six settings sit at consecutive positions, -151 through -146. The 11.x layouts
        /// move the run to -232 through -227 and put MediaHandling right after it at -226.
        /// </summary>
        public static Int16 FinancialControl = -151;
        public static Int16 SquadDiscipline = -150;
        public static Int16 ClubPlayerLoyalty = -149;
        public static Int16 TacticalConsistency = -148;
        public static Int16 DomesticPlayerBias = -147;
        public static Int16 HandsOnApproach = -146;
        /// <summary>
        /// Unlike its neighbours this field is a byte, and every setter sets it to 68.
        /// </summary>
        public static byte PersonMemoryAddress = 68;
        /// <summary>
        /// The four international counts use consecutive positions: 304 to 307 here, 308 to 311 in
        /// 10.2.0, and 324 to 327 in both 11.x layouts.
        /// </summary>
        public static Int16 InternationalCaps = 304;
        public static Int16 U21InternationalCaps = 305;
        public static Int16 InternationalGoals = 306;
        public static Int16 U21InternationalGoals = 307;

        // v11_0_0
        public static Int16 MediaHandling = 0;

        // v11_2_0
        public static Int16 MentalAttributes = 0;

        public static void setDefaultValues()
        {
            ManagerAddress = -656;
            SkillsAdress = -648;
            HomeReputation = -608;
            CurrentReputation = -606;
            WorldReputation = -604;
            CA = -602;
            PA = -600;
            FinancialControl = -151;
            SquadDiscipline = -150;
            ClubPlayerLoyalty = -149;
            TacticalConsistency = -148;
            DomesticPlayerBias = -147;
            HandsOnApproach = -146;
            PersonMemoryAddress = 68;
            InternationalCaps = 304;
            U21InternationalCaps = 305;
            InternationalGoals = 306;
            U21InternationalGoals = 307;
        } // setDefaultValues

        public static void setFM_10_2_0()
        {
            ManagerAddress = -656;
            SkillsAdress = -648;
            HomeReputation = -608;
            CurrentReputation = -606;
            WorldReputation = -604;
            CA = -602;
            PA = -600;
            FinancialControl = -151;
            SquadDiscipline = -150;
            ClubPlayerLoyalty = -149;
            TacticalConsistency = -148;
            DomesticPlayerBias = -147;
            HandsOnApproach = -146;
            PersonMemoryAddress = 68;
            InternationalCaps = 308;
            U21InternationalCaps = 309;
            InternationalGoals = 310;
            U21InternationalGoals = 311;
        } // setFM_10_2_0

        public static void setFM_11_0_0()
        {
            ManagerAddress = -752;
            SkillsAdress = -744;
            HomeReputation = -704;
            CurrentReputation = -702;
            WorldReputation = -700;
            CA = -698;
            PA = -696;
            FinancialControl = -232;
            SquadDiscipline = -231;
            ClubPlayerLoyalty = -230;
            TacticalConsistency = -229;
            DomesticPlayerBias = -228;
            HandsOnApproach = -227;
            MediaHandling = -226;
            PersonMemoryAddress = 68;
            InternationalCaps = 324;
            U21InternationalCaps = 325;
            InternationalGoals = 326;
            U21InternationalGoals = 327;
        } // setFM_11_0_0

        /// <summary>
        /// Moves the block from ManagerAddress to PA 8 further back than in 11.0.0 (-752 to -760,
        /// -696 to -704). The six settings, MediaHandling and the international counts keep their
        /// 11.0.0 positions.
        /// </summary>
        public static void setFM_11_2_0()
        {
            MentalAttributes = -8;

            ManagerAddress = -760;
            SkillsAdress = -752;
            HomeReputation = -712;
            CurrentReputation = -710;
            WorldReputation = -708;
            CA = -706;
            PA = -704;
            FinancialControl = -232;
            SquadDiscipline = -231;
            ClubPlayerLoyalty = -230;
            TacticalConsistency = -229;
            DomesticPlayerBias = -228;
            HandsOnApproach = -227;
            MediaHandling = -226;
            PersonMemoryAddress = 68;
            InternationalCaps = 324;
            U21InternationalCaps = 325;
            InternationalGoals = 326;
            U21InternationalGoals = 327;
        } // setFM_11_2_0

        public static void setFM_12_0_1()
        {
            // No 12.x manager layout is known; the latest earlier one (11.2.0) applies.
            setFM_11_2_0();
        } // setFM_12_0_1

        public static void setFM_12_1_0()
        {
            // No 12.x manager layout is known; the latest earlier one (11.2.0) applies.
            setFM_11_2_0();
        } // setFM_12_1_0
    }
}
