/*
 * Holds static media-source field offsets, -1 until set. Offsets up to 0x7F fit the sbyte fields,
 * while City at 0x8C and later need short.
 */
namespace ZalsaTia.Offsets
{
    public sealed class MediaSourcesOffsets
    {
        public static sbyte ID = -1;
        public static sbyte Name = -1;
        public static sbyte URL = -1;
        public static sbyte IsFake = -1;
        public static sbyte Types = -1;
        public static sbyte LinkedMedia = -1;
        public static sbyte Nations = -1;
        public static sbyte Competitions = -1;
        public static sbyte Clubs = -1;

        public static short Continent = -1;
        public static short Period = -1;
        public static short Scope = -1;
        public static short Style = -1;
        public static short LocalRegion = -1;
        public static short City = -1;

        public static void setDefaultValues()
        {
        }

        public static void setFM_12_0_1()
        {
            // The media club offsets are set first, along with the media source fields.
            MediaClubOffsets.setFM_12_0_1();

            MediaSourcesOffsets.ID = 0x14;
            MediaSourcesOffsets.Name = 0x20;
            MediaSourcesOffsets.URL = 0x24;
            MediaSourcesOffsets.Types = 0x28;
            MediaSourcesOffsets.Nations = 0x50;
            MediaSourcesOffsets.LinkedMedia = 0x64;
            MediaSourcesOffsets.Clubs = 0x78;
            MediaSourcesOffsets.City = 0x8C;
            MediaSourcesOffsets.LocalRegion = 0x90;
            MediaSourcesOffsets.Continent = 0x94;
            MediaSourcesOffsets.Period = 0xB8;
            MediaSourcesOffsets.Style = 0xB9;
            MediaSourcesOffsets.Scope = 0xBA;

            // IsFake and Competitions stay at -1 for this layout and receive no position.
            MediaSourcesOffsets.IsFake = -1;
            MediaSourcesOffsets.Competitions = -1;
        }

    }

}
