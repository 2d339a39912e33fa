/*
 * Development tiers with FirstWorld at 1 and ThirdWorld at 3; 0 is unused.
 */
namespace ZalsaTia.GameObjects
{
    public enum CountryDevelopment
    {
        FirstWorld = 1,
        SecondWorld = 2,
        ThirdWorld = 3
    }
}
