/*
 * Selects goalkeeper (0) or outfield (1) kit; goalkeeper is the default value.
 */
namespace ZalsaTia.GameObjects
{
    public enum KitPlayerType
    {
        GoalKeeper = 0,
        NormalPlayer = 1
    }
}
