/*
 * Covered 1 combined bitwise with UndersoilHeating 2 gives CoveredAndUndersoil 3.
 */
namespace ZalsaTia.GameObjects
{
    public enum StadiumExtras
    {
        None = 0,
        Covered = 1,
        UndersoilHeating = 2,
        CoveredAndUndersoil = 3
    }
}
