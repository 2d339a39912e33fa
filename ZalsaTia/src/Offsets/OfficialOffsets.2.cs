/*
 * Holds one fixed set of byte-sized values in mutable public static fields. Both setter methods
 * have empty bodies, so calling them changes nothing, and the fields keep their initializer values
 * unless other code assigns them directly.
 */
namespace ZalsaTia.Offsets
{
    public sealed class OfficialOffsets
    {
        /// <summary>
        /// Empty, as is setFM_10_2_0, so the default layout and the 10.2.0 layout are the same
        /// initializer values.
        /// </summary>
        public static void setDefaultValues()
        {
        }

        public static void setFM_10_2_0()
        {
        }

        //Shared
        public static byte AddressUsedInGame = 0x94;
        public static byte SkillsAdress = 0x08;
        public static byte Reputation = 0x84;
        public static byte CurrentAbility = 0x80;
        public static byte PotentialAbility = 0x82;
        public static byte Id = 0xA8;
        public static byte FirstName = 0x2C;
        public static byte LastName = 0x30;
        public static byte Nickname = 0x34;
        public static byte CityOfBirth = 0x3C;
        public static byte Nationality = 0x40;
        public static byte PersonalityAttributes = 0xD8;
        public static byte DateOfBirth = 0x14;

        public static byte AllowingFlow = 0x86;
        public static byte Discipline = 0x87;
        public static byte ImportantMatches = 0x88;
        public static byte Pressure = 0x89;
        public static byte Refereeing = 0x8A;
        public static byte RunningLine = 0x8B;
        public static byte TimeKeeping = 0x8C;

        public static byte Competitions = 0x5C;
    }
    //class OfficialOffsets
}
