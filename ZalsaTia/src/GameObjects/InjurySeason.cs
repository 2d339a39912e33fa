/*
 * Season filter: Any at 1, then Summer 2 and Winter 3; 0 is unused.
 */
namespace ZalsaTia.GameObjects
{
    public enum InjurySeason
    {
        Any = 1,
        Summer = 2,
        Winter = 3
    }
}
