/*
 * Holds the byte offsets of each field in a match official's record, as mutable static shorts
 * shared by every reader. The field initializers give one layout. setFM_12_0_4 and setFM_12_1_0
 * overwrite every field with the layout for that game version. Reads made before either runs use
 * the initializer values, and whichever method runs last decides the layout for all readers.
 */
namespace ZalsaTia.Offsets
{
    public sealed class OfficialOffsets
    {

        #region BaseOffsets

        public static short PersonMemoryAddress = 228;
        // No setter assigns this; it keeps 0x94 in every version.
        public static byte AddressUsedInGame = 0x94;
        public static short SkillsAdress = 8;

        public static short Reputation = 132;
        public static short CurrentAbility = 128;
        public static short PotentialAbility = 130;

        public static short Id = 168;
        public static short FirstName = 44;
        public static short LastName = 48;
        public static short Nickname = 52;
        public static short CityOfBirth = 60;
        public static short Nationality = 64;

        public static short PersonalityAttributes = 216;

         #endregion

        #region External PersonMemoryAddresses Offsets

        public static short DateOfBirth = 20;

        #endregion  

        #region PersonalityAttributes Offsets

        /// <summary>
        /// Seven one-byte attributes at consecutive offsets; both version methods place them at 178
        /// to 184, just after Reputation at 176.
        /// </summary>
        public static short AllowingFlow = 134;
        public static short Discipline = 135;
        public static short ImportantMatches = 136;
        public static short Pressure = 137;
        public static short Refereeing = 138;
        public static short RunningLine = 139;
        public static short TimeKeeping = 140;

        #endregion


        #region Competitions

        public static short Competitions = 92;

        #endregion



        public static void setDefaultValues()
        {
        }

        public static void setFM_12_0_4()
        {
            SkillsAdress = 8;
            DateOfBirth = 20;

            FirstName = 52;
            LastName = 56;
            Nickname = 60;
            CityOfBirth = 68;
            Nationality = 72;
            Competitions = 100;

            CurrentAbility = 172;
            PotentialAbility = 174;
            Reputation = 176;

            AllowingFlow = 178;
            Discipline = 179;
            ImportantMatches = 180;
            Pressure = 181;
            Refereeing = 182;
            RunningLine = 183;
            TimeKeeping = 184;

            Id = 212;
            
            PersonMemoryAddress = 192;
            
            PersonalityAttributes = 260;
        }

        /// <summary>
        /// Identical to setFM_12_0_4 except for DateOfBirth (44 instead of 20) and FirstName,
        /// LastName and Nickname, which are each 4 higher; CityOfBirth and Nationality stay at 68
        /// and 72.
        /// </summary>
        public static void setFM_12_1_0()
        {
            SkillsAdress = 8;
            DateOfBirth = 44;

            FirstName = 56;
            LastName = 60;
            Nickname = 64;
            CityOfBirth = 68;
            Nationality = 72;
            Competitions = 100;

            CurrentAbility = 172;
            PotentialAbility = 174;
            Reputation = 176;

            AllowingFlow = 178;
            Discipline = 179;
            ImportantMatches = 180;
            Pressure = 181;
            Refereeing = 182;
            RunningLine = 183;
            TimeKeeping = 184;

            Id = 212;

            PersonMemoryAddress = 192;

            PersonalityAttributes = 260;
        }
    }
}
