namespace ZalsaTia.Offsets
{
    public sealed class AgentOffsets
    {
        static AgentOffsets()
        {
        }

        /// <summary>
        /// Fills every agent offset for the 11.0.0 layout. Until this runs, all fields are 0 and
        /// point at the start of the record.
        /// </summary>
        public static void setFM_11_0_0()
        {
            //Agent Personal Data            
            Born = 0x34;
            FirstName = 0x50;
            LastName = 0x54;
            Nickname = 0x58;
            Nationality = 0x64;
            ClientList = 0x74;
            Based = 0x84;
            Patience = 0x94;
            AgentFeeDemands = 0x95;
            WillingnessToToutPlayers = 0x97;
            AddressUsedInGame = 0x9C;
            PersonMemoryAddress = 0x9C;
            Id = 0xB0;
            Relations = 0x6C;
        }

        public static void setFM_12_0_1()
        {
            // No 12.x agent layout is known; the latest earlier one (11.0.0) applies.
            setFM_11_0_0();
        }

        public static void setFM_12_1_0()
        {
            // No 12.x agent layout is known; the latest earlier one (11.0.0) applies.
            setFM_11_0_0();
        }

        //Agent Personal Data
        public static byte Born;

        public static byte FirstName;
        public static byte LastName;
        public static byte Nickname;
        public static byte Nationality;
        public static byte ClientList;
        public static byte Based;
        public static byte Patience;
        public static byte AgentFeeDemands;
        public static byte WillingnessToToutPlayers;
        public static byte AddressUsedInGame;
        // Same offset as AddressUsedInGame; setFM_11_0_0 assigns both.
        public static byte PersonMemoryAddress;
        public static byte Id;
        public static byte Relations;
    }
}
