/*
 * Yes/no flag coded as 2 and 1 rather than 1 and 0.
 */
namespace ZalsaTia.GameObjects
{
    public enum CountryEUMember
    {
        No = 1,
        Yes = 2
    }
}
