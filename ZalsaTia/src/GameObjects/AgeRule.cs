/*
 * Two-valued age condition: over 28 (1) or any age (2).
 */
namespace ZalsaTia.GameObjects
{
    public enum AgeRule
    {
        Over28 = 1,
        Any = 2
    }
}
