/*
 * Holds process-wide byte offsets for reading league records and their standings rows, plus two
 * int markers that separate group competitions from normal ones. Every field is static and
 * mutable, so the set method that ran last decides the layout for all readers. None of the set
 * methods touches the two competition values; those come from a saved profile, a constructor or a
 * detection step.
 */
namespace ZalsaTia.Offsets
{
    public sealed class LeagueOffsets
    {
        public static byte Id = 0x14;
        public static byte Name = 60;
        public static byte Continent = 0x48;
        public static byte Nation = 0x4C;
        public static byte Reputation = 0x6C;
        /// <summary>
        /// StandingsAddress is a short rather than a byte because the 280 used by the 12.x layouts
        /// does not fit in a byte, whose maximum is 255.
        /// </summary>
        public static short StandingsAddress = 220;
        public static short StandingsTmp = 0x30;
        public static byte TeamAddress = 0;
        /// <summary>
        /// Position and the counters are offsets inside one standings row. Which counter comes
        /// first differs between the default and the 10.2 and later layouts.
        /// </summary>
        public static byte Position = 4;
        public static byte GamesPlayed = 25;
        public static byte GamesWon = 26;
        public static byte GamesDraws = 27;
        public static byte GamesLost = 28;
        public static byte GoalsScored = 30;
        public static byte GoalsAllowed = 32;
        public static byte TotalPts = 34;
        /// <summary>
        /// These start values differ from the ones the macOS profile constructor writes, so they
        /// apply only until some constructor or profile load overwrites them.
        /// </summary>
        public static int GROUP_COMPETITION_VALUE = 29756996;
        public static int NORMAL_COMPETITION_VALUE = 29701132;
        public static byte StandingLength = 0x58;
        public static byte GroupAddress = 0x30;
        public static byte GroupsListAddress = 0x40;
        public static byte NumberOfGroups = 0x44;
        public static byte NumberOfTeams = 0x34;
        public static byte StandingsListAddress = 0x30;

        /// <summary>
        /// Restores the same layout as the field initialisers and leaves the two competition values
        /// as they are.
        /// </summary>
        public static void setDefaultValues()
        {
            LeagueOffsets.Id = 0x14;
            LeagueOffsets.Name = 60;
            LeagueOffsets.Continent = 0x48;
            LeagueOffsets.Nation = 0x4C;
            LeagueOffsets.Reputation = 0x6C;
            LeagueOffsets.StandingsAddress = 220;
            LeagueOffsets.StandingsTmp = 0x30;
            LeagueOffsets.TeamAddress = 0; // OK
            LeagueOffsets.Position = 4; // OK
            LeagueOffsets.GamesPlayed = 25; // OK
            LeagueOffsets.GamesWon = 26; // OK
            LeagueOffsets.GamesDraws = 27; // OK
            LeagueOffsets.GamesLost = 28; // OK
            LeagueOffsets.GoalsScored = 30; // OK
            LeagueOffsets.GoalsAllowed = 32; // OK
            LeagueOffsets.TotalPts = 34; // OK
            LeagueOffsets.StandingLength = 0x58;
            LeagueOffsets.GroupAddress = 0x30;
            LeagueOffsets.GroupsListAddress = 0x40;
            LeagueOffsets.NumberOfGroups = 0x44;
            LeagueOffsets.NumberOfTeams = 0x34;
            LeagueOffsets.StandingsListAddress = 0x30;
        }

        /// <summary>
        /// Same as the defaults except for the row counters. Games played, won, drawn and lost move
        /// to 31..34, and goals and points move to 24, 26 and 28, ahead of the games counters
        /// instead of after them.
        /// </summary>
        public static void setFM_10_2_0()
        {
            LeagueOffsets.Id = 0x14;
            LeagueOffsets.Name = 60;
            LeagueOffsets.Continent = 0x48;
            LeagueOffsets.Nation = 0x4C;
            LeagueOffsets.Reputation = 0x6C;
            LeagueOffsets.StandingsAddress = 220;
            LeagueOffsets.StandingsTmp = 0x30;
            LeagueOffsets.TeamAddress = 0; // OK
            LeagueOffsets.Position = 4; // OK
            LeagueOffsets.GamesPlayed = 31; // OK
            LeagueOffsets.GamesWon = 32; // OK
            LeagueOffsets.GamesDraws = 33; // OK
            LeagueOffsets.GamesLost = 34; // OK
            LeagueOffsets.GoalsScored = 24; // OK
            LeagueOffsets.GoalsAllowed = 26; // OK
            LeagueOffsets.TotalPts = 28; // OK
            LeagueOffsets.StandingLength = 0x58;
            LeagueOffsets.GroupAddress = 0x30;
            LeagueOffsets.GroupsListAddress = 0x40;
            LeagueOffsets.NumberOfGroups = 0x44;
            LeagueOffsets.NumberOfTeams = 0x34;
            LeagueOffsets.StandingsListAddress = 0x30;
        }

        /// <summary>
        /// Keeps the 10.2 row layout but changes the header. Name goes to 0x40, Continent and
        /// Nation to 0x54 and 0x58, and Reputation to 0x34, ahead of Name. StandingsTmp becomes
        /// 0x34, StandingsAddress 232, and the group list and count move to 0x48 and 0x4C.
        /// </summary>
        public static void setFM_11_0_0()
        {
            LeagueOffsets.Id = 0x14;
            LeagueOffsets.StandingsTmp = 0x34;
            LeagueOffsets.Name = 0x40;
            LeagueOffsets.Continent = 0x54;
            LeagueOffsets.Nation = 0x58;
            LeagueOffsets.Reputation = 0x34;
            LeagueOffsets.StandingsAddress = 232;
            LeagueOffsets.TeamAddress = 0;
            LeagueOffsets.Position = 4;
            LeagueOffsets.GamesPlayed = 31;
            LeagueOffsets.GamesWon = 32;
            LeagueOffsets.GamesDraws = 33;
            LeagueOffsets.GamesLost = 34;
            LeagueOffsets.GoalsScored = 24;
            LeagueOffsets.GoalsAllowed = 26;
            LeagueOffsets.TotalPts = 28;
            LeagueOffsets.GroupAddress = 0x30;
            LeagueOffsets.StandingsListAddress = 0x30;
            LeagueOffsets.NumberOfTeams = 0x34;
            LeagueOffsets.GroupsListAddress = 0x48;
            LeagueOffsets.NumberOfGroups = 0x4C;
            LeagueOffsets.StandingLength = 0x58;
        }

        /// <summary>
        /// Moves the header fields up by 8 from the 11.0 layout: Name 0x48, Continent 0x5C, Nation
        /// 0x60, Reputation 0x3C. StandingsAddress becomes 280, the group and standings lists move
        /// to 0x3C and the team count to 0x40.
        /// </summary>
        public static void setFM_12_0_1()
        {
            LeagueOffsets.Id = 0x14;
            LeagueOffsets.StandingsTmp = 0x34;
            LeagueOffsets.Name = 0x48;
            LeagueOffsets.Continent = 0x5C;
            LeagueOffsets.Nation = 0x60;
            LeagueOffsets.Reputation = 0x3C;
            LeagueOffsets.StandingsAddress = 280;
            LeagueOffsets.TeamAddress = 0;
            LeagueOffsets.Position = 4;
            LeagueOffsets.GamesPlayed = 31;
            LeagueOffsets.GamesWon = 32;
            LeagueOffsets.GamesDraws = 33;
            LeagueOffsets.GamesLost = 34;
            LeagueOffsets.GoalsScored = 24;
            LeagueOffsets.GoalsAllowed = 26;
            LeagueOffsets.TotalPts = 28;
            LeagueOffsets.GroupAddress = 0x3C;
            LeagueOffsets.StandingsListAddress = 0x3C;
            LeagueOffsets.NumberOfTeams = 0x40;
            LeagueOffsets.GroupsListAddress = 0x5C;
            LeagueOffsets.NumberOfGroups = 0x5C;
            LeagueOffsets.StandingLength = 0x58;
        }

        /// <summary>
        /// Identical to setFM_12_0_1 except that each standings row grows from 0x58 to 0x5C bytes,
        /// 88 to 92.
        /// </summary>
        public static void setFM_12_1_0()
        {
            LeagueOffsets.Id = 0x14;
            LeagueOffsets.StandingsTmp = 0x34;
            LeagueOffsets.Name = 0x48;
            LeagueOffsets.Continent = 0x5C;
            LeagueOffsets.Nation = 0x60;
            LeagueOffsets.Reputation = 0x3C;
            LeagueOffsets.StandingsAddress = 280;
            LeagueOffsets.TeamAddress = 0;
            LeagueOffsets.Position = 4;
            LeagueOffsets.GamesPlayed = 31;
            LeagueOffsets.GamesWon = 32;
            LeagueOffsets.GamesDraws = 33;
            LeagueOffsets.GamesLost = 34;
            LeagueOffsets.GoalsScored = 24;
            LeagueOffsets.GoalsAllowed = 26;
            LeagueOffsets.TotalPts = 28;
            LeagueOffsets.GroupAddress = 0x3C;
            LeagueOffsets.StandingsListAddress = 0x3C;
            LeagueOffsets.NumberOfTeams = 0x40;
            LeagueOffsets.GroupsListAddress = 0x5C;
            LeagueOffsets.NumberOfGroups = 0x5C;
            LeagueOffsets.StandingLength = 0x5C; // Changed for FM_12_1_0
        }
    }
}
