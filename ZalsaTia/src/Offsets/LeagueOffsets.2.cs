/*
 * Groups three sets of league offsets in shared static fields, each rewritten in place by the
 * version setters: the competition record, fields named for a standings row, and the group lists.
 * StandingLength stays at 88 in every layout. The 10.2.0 and 11.0.0 layouts place the goal and
 * points fields ahead of the game counts. GROUP_COMPETITION_VALUE and NORMAL_COMPETITION_VALUE are
 * int values that no setter touches, so they are the same for every version.
 */
namespace ZalsaTia.Offsets
{
    public sealed class LeagueOffsets
    {
        public static byte Id = 20;
        public static byte Name = 60;
        public static byte Continent = 72;
        public static byte Nation = 76;
        public static byte Reputation = 108;
        public static byte StandingsAddress = 220;
        public static byte StandingsTmp = 48;

        /// <summary>
        /// In this layout the game counts sit at 25 to 28, and the goals and points sit at 30, 32
        /// and 34, two apart.
        /// </summary>
        public static byte TeamAddress = 0;
        public static byte Position = 4;
        public static byte GamesPlayed = 25;
        public static byte GamesWon = 26;
        public static byte GamesDraws = 27;
        public static byte GamesLost = 28;
        public static byte GoalsScored = 30;
        public static byte GoalsAllowed = 32;
        public static byte TotalPts = 34;
        public static int GROUP_COMPETITION_VALUE = 29756996;
        public static int NORMAL_COMPETITION_VALUE = 29701132;
        public static byte StandingLength = 88;

        /// <summary>
        /// GroupAddress and StandingsListAddress share 48. NumberOfGroups stays 4 past
        /// GroupsListAddress in every layout: 64 and 68 here, 72 and 76 in 11.0.0.
        /// </summary>
        public static byte GroupAddress = 48;
        public static byte GroupsListAddress = 64;
        public static byte NumberOfGroups = 68;
        public static byte NumberOfTeams = 52;
        public static byte StandingsListAddress = 48;


        public static void setDefaultValues()
        {
            Id = 20;
            Name = 60;
            Continent = 72;
            Nation = 76;
            Reputation = 108;
            StandingsAddress = 220;
            StandingsTmp = 48;

            TeamAddress = 0;
            Position = 4;
            GamesPlayed = 25;
            GamesWon = 26;
            GamesDraws = 27;
            GamesLost = 28;
            GoalsScored = 30;
            GoalsAllowed = 32;
            TotalPts = 34;
            StandingLength = 88;

            GroupAddress = 48;
            GroupsListAddress = 64;
            NumberOfGroups = 68;
            NumberOfTeams = 52;
            StandingsListAddress = 48;
        } // setDefaultValues

        public static void setFM_10_2_0()
        {
            Id = 20;
            Name = 60;
            Continent = 72;
            Nation = 76;
            Reputation = 108;
            StandingsAddress = 220;
            StandingsTmp = 48;

            TeamAddress = 0;
            Position = 4;
            // Here the goals and points move to 24, 26 and 28 and the game counts to 31 through
            // 34, so the row fields no longer follow the default order.
            GamesPlayed = 31;
            GamesWon = 32;
            GamesDraws = 33;
            GamesLost = 34;
            GoalsScored = 24;
            GoalsAllowed = 26;
            TotalPts = 28;
            StandingLength = 88;

            GroupAddress = 48;
            GroupsListAddress = 64;
            NumberOfGroups = 68;
            NumberOfTeams = 52;
            StandingsListAddress = 48;
        }

        public static void setFM_11_0_0()
        {
            Id = 20;

            StandingsTmp = 52;
            Name = 64;
            Continent = 84;
            Nation = 88;
            // Reputation moves from 108 to 52, before Name at 64, so the record fields no longer
            // keep their 10.2.0 order.
            Reputation = 52;

            StandingsAddress = 232; // now 232

            TeamAddress = 0;
            Position = 4;
            GamesPlayed = 31;
            GamesWon = 32;
            GamesDraws = 33;
            GamesLost = 34;
            GoalsScored = 24;
            GoalsAllowed = 26;
            TotalPts = 28;
            GroupAddress = 48;
            StandingsListAddress = 48;
            NumberOfTeams = 52;
            GroupsListAddress = 72;
            NumberOfGroups = 76;
            StandingLength = 88;
        } // setFM_11_0_0
    }
}
