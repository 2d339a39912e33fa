/*
 * Stores two byte offsets for media club fields; both stay -1 until setFM_12_0_1 assigns them.
 */
namespace ZalsaTia.Offsets
{
    public sealed class MediaClubOffsets
    {
        public static void setFM_12_0_1()
        {
            ClubID = 0x00;
            URL = 0x8;
        }
        public static sbyte ClubID = -1;
        public static sbyte URL = -1;
    }
}
