/*
 * Club status coded 1 to 3; value 0 has no name.
 */
namespace ZalsaTia.GameObjects
{
    public enum ClubStatus
    {
        Professional = 1,
        SemiProfessional = 2,
        Amateur = 3
    }
}
