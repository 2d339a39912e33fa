/*
 * Goalkeeper kits 3 to 5 mirror outfield kits 0 to 2, offset by three.
 */
namespace ZalsaTia.GameObjects
{
    public enum KitNumber
    {
        HomeKit = 0,
        AwayKit = 1,
        ThirdKit = 2,
        GK_HomeKit = 3,
        GK_AwayKit = 4,
        GK_ThirdKit = 5
    }
}
