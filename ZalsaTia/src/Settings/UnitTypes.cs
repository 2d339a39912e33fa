/*
 * Display units for wages and distance; the first member of each is the default.
 */
using System;

namespace ZalsaTia.Settings
{
    [Serializable]
    public enum EnumWages
    {
        Weekly,
        Monthly,
        Yearly
    }


    [Serializable]
    public enum EnumDistance
    {
        Yards,
        Meters
    }
}
