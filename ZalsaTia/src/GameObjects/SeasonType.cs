/*
 * Four seasons coded 0 to 3, starting from Spring, which is the default.
 */
namespace ZalsaTia.GameObjects
{
    public enum SeasonType
    {
        Spring = 0,
        Summer = 1,
        Autumn = 2,
        Winter = 3
    }
}
