/*
 * Two position schemes: a coarse one with 12 general roles and a detailed one with 16
 * side-specific positions.
 */
namespace ZalsaTia.GameObjects
{
    public enum EnumPlayerGeneralPositions
    {
        GK = 0,
        SW = 1,
        CB = 2,
        FB = 3,
        WB = 4,
        DM = 5,
        M = 6,
        AM = 7,
        WG = 8,
        FS = 9,
        TS = 10,
        /// <summary>
        /// WM is appended at 11 after TS rather than placed among the midfield values, so numeric
        /// order does not follow the pitch.
        /// </summary>
        WM = 11
    }

    public enum EnumPlayerPositions
    {
        GK = 0,
        SW = 1,
        DL = 2,
        DC = 3,
        DR = 4,
        WBL = 5,
        WBR = 6,
        DMC = 7,
        ML = 8,
        MC = 9,
        MR = 10,
        AML = 11,
        AMC = 12,
        AMR = 13,
        FS = 14,
        TS = 15
    }
}
