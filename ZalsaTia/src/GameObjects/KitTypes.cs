/*
 * Kit parts and graphics coded 1 to 5; value 0 is unused.
 */
namespace ZalsaTia.GameObjects
{
    public enum KitTypes
    {
        Shirt = 1,
        Icon = 2,
        Text = 3,
        Shorts = 4,
        Socks = 5
    }
}
