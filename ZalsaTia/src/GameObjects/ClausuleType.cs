/*
 * Contract clause kinds with contiguous explicit codes 0 to 17, covering release fees, wage
 * changes, sell-on shares, bonuses and extensions.
 */
namespace ZalsaTia.GameObjects
{
    public  enum ClausuleType
    {
        MinimumFeeRelease = 0,
        RelegationRelease = 1,
        NonPromotionRelease = 2,
        YearlyWageRisePercentage = 3,
        PromotionWageRisePercentage = 4,
        RelegationWageDropPercentage = 5,
        ManagerJobReleaseClausule = 6,
        ReleaseAtAnyTime = 7,
        SellOnFeePercentage = 8,
        SellOnFeeProfitPercentage = 9,
        SeasonalLandmarkGoalBonus = 10,
        /// <summary>
        /// Underscore suffixes narrow a clause, such as the final season here or foreign and
        /// higher-division clubs below; ToString returns these names exactly as written.
        /// </summary>
        OneYearExtensionAfterLeagueGames_FinalSeason = 11,
        MatchHighestEarner = 12,
        WageAfterReachingClubCareerLeagueGames = 13,
        TopDivisionPromotionWageRise = 14,
        TopDivisionRelegationWageDrop = 15,
        MinimumFeeRelease_ForgeinClubs = 16,
        MinimumFeeRelease_HigherDivisionClubs = 17
    }
}
