/*
 * Kinds of appearance condition, with Unknown as the fallback code 4.
 */
namespace ZalsaTia.GameObjects
{
    public enum AppearenceType
    {
        AfterLeagueAppearences = 0,
        International = 1,
        PerLeagueAppearence = 2,
        MinimumLeagueGoals = 3,
        Unknown = 4
    }
}
