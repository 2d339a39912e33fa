/*
 * Members are declared out of order; values run from VeryImportant 1 to NooneCares 4.
 */
namespace ZalsaTia.GameObjects
{
    public enum CountryImportance
    {
        NooneCares = 4,
        Important = 2,
        Unimportant = 3,
        VeryImportant = 1
    }
}
