/*
 * Two relation enums: one with contiguous codes 0 to 17, and a second with sparse codes.
 */
namespace ZalsaTia.GameObjects
{
    public enum RelationType
    {
        LikesPerson = 0,
        DeslikesPerson = 1,
        LikesClub = 2,
        DeslikesClub = 3,
        RivalClub = 4,
        /// <summary>
        /// The suffixes _0_21 and _15_21 split one relation into two ranges with separate codes.
        /// </summary>
        LikesCountry_0_21 = 5,
        LikesCountry_15_21 = 6,
        OtherNationality = 7,
        FormedAtClub_0_21 = 8,
        FormedAtClub_15_21 = 9,
        LeagueRegistration = 10,
        UEFARegistration = 11,
        SquadRegistration = 12,
        Unknown = 13,
        GamesPlayed = 14,
        PlayedUEFAGame = 15,
        LibertadoresRegistration = 16,
        InternationalWithdrawal = 17  
    }

    /// <summary>
    /// Separate from RelationType; Other is 0 and the only named codes are 79 and 80.
    /// </summary>
    public enum RelationType2
    {
        Other = 0,
        Legend = 79,
        EligibleForNation = 80
    }
}
