/*
 * League format: Normal 0, Groups 1, and Unknown 2 as fallback.
 */
namespace ZalsaTia.GameObjects
{
    public enum LeagueType
    {
        Normal = 0,
        Groups = 1,
        Unknown = 2
    }
}
