/*
 * Offsets inside a nation record. No country layout is known for any version, so every field is
 * -1, the mark for "no address", and every setter is empty.
 */
namespace ZalsaTia.Offsets
{
    public sealed class CountryOffsets
    {
        public static void setDefaultValues()
        {
            // No country layout is known for this version.
        }

        public static void setFM_11_0_0()
        {
            // No country layout is known for this version.
        }

        public static void setFM_11_1_0()
        {
            // No country layout is known for this version.
        }

        public static void setFM_12_0_1()
        {
            // No country layout is known for this version.
        }

        public static void setFM_12_1_0()
        {
            // No country layout is known for this version.
        }

        /// <summary>
        /// Ints, so that -1 fits. Nation checks EuroMember, Agreements, NationsTreatedAsUE,
        /// EuroCoefficients and MatchPreparation against -1; the others it reads unchecked.
        /// </summary>
        public static int Id = -1;
        public static int Name = -1;
        public static int Capital = -1;
        public static int Continent = -1;
        public static int NumberOfScouts = -1;
        public static int ScoutsAddress = -1;
        public static int Development = -1;
        public static int Economy = -1;
        public static int EuroMember = -1;
        public static int FIFAPosition = -1;
        public static int FIFAScore = -1;
        public static int Importance = -1;
        public static int LeagueImportancy = -1;
        public static int Reputation = -1;
        public static int YearsToGainNationality = -1;
        public static int Languages = -1;
        public static int Agreements = -1;
        public static int NationsTreatedAsUE = -1;
        public static int EuroCoefficients = -1;
        public static int MatchPreparation = -1;
    }
}
