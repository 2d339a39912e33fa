/*
 * Registration kinds with sparse codes 8, 0 and 2, declared out of numeric order.
 */
namespace ZalsaTia.GameObjects
{
    public enum PlayerRegistrationType
    {
        SquadRegistration = 8,
        UEFARegistration = 0,
        LibertadoresRegistration = 2
    }
}
