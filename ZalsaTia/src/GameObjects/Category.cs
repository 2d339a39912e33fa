/*
 * Body-area categories numbered 0 to 11, followed by Rehabilitation at 12 and a wildcard Any at
 * 13.
 */
namespace ZalsaTia.GameObjects
{
    public enum Category
    {
        Internal = 0,
        Foot = 1,
        Shin = 2,
        Knee = 3,
        Thigh = 4,
        Groin = 5,
        UpperBody = 6,
        Hand = 7,
        Arm = 8,
        Shoulder = 9,
        Neck = 10,
        Head = 11,
        Rehabilitation = 12,
        Any = 13
    }
}
