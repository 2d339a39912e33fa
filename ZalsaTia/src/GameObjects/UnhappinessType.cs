/*
 * Unhappiness levels 1 to 4, from Concerned up to Alienated.
 */
namespace ZalsaTia.GameObjects
{
    public enum UnhappinessType
    {
        Concerned = 1,
        Internal = 2,
        Public = 3,
        Alienated = 4
    }
}
