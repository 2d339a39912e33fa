/*
 * Holds static award field offsets that stay -1 until setFM_12_0_1 assigns them. Each value fits
 * in an sbyte, because the largest, 0x7B, is 123, under the sbyte limit of 127.
 */
namespace ZalsaTia.Offsets
{
    public sealed class AwardOffsets
    {
        public static sbyte ID = -1;
        public static sbyte Name = -1;
        public static sbyte ShortName = -1;

        public static sbyte Continent = -1;
        public static sbyte Country = -1;
        public static sbyte Competition = -1;
        public static sbyte Reputation = -1;
        public static sbyte NationalReputation = -1;
        public static sbyte WinnerHomeReputation = -1;
        public static sbyte WinnerWorldReputation = -1;

        public static void setFM_12_0_1()
        {
            AwardOffsets.ID = 0x14;
            AwardOffsets.Name = 0x38;
            AwardOffsets.ShortName = 0x3C;

            AwardOffsets.Continent = 0x50;
            AwardOffsets.Country = 0x54;
            AwardOffsets.Competition = 0x58;
            AwardOffsets.Reputation = 0x64;
            AwardOffsets.NationalReputation = 0x66;
            AwardOffsets.WinnerHomeReputation = 0x7A;
            AwardOffsets.WinnerWorldReputation = 0x7B;
        }

    }

}
