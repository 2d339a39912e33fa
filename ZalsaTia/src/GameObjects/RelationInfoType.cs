/*
 * Relation kinds with sparse explicit codes between 1 and 106; only the listed values have names,
 * and any other value prints as its number.
 */
namespace ZalsaTia.GameObjects
{
    public enum RelationInfoType
    {
        LikesPerson = 1,
        DeslikesPerson = 2,
        LikesClub = 3,
        DeslikesClub = 4,
        RivalClub = 5,
        OtherNationality = 9,
        CompetitionRegistration = 25,
        PlayedUEFAGame = 67,
        LikesCountry = 70,
        FormedAtClub = 72,
        InternationalStatus = 81,
        GamesPlayed = 106
    }
}
