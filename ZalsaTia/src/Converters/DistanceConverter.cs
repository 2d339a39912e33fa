/*
 * Converts distances between the game's yard values and meters when the Distance setting is
 * Meters, and otherwise passes values through unchanged.
 */
using System;
using ZalsaTia.Settings;

namespace ZalsaTia.Converters
{
    public class DistanceConverter
    {
        public static double OneYardEqlMeters = 0.9144;

        public static int yardsToMeters(byte pound)
        {
            double yards = pound * OneYardEqlMeters;

            // Results are rounded to whole units: 100 yards gives 91 meters, and 91 meters
            // converts back to 100 yards.
            return (int)Math.Round(yards);
        }

        internal static int metersToYards(int euro)
        {
            double yards = euro / OneYardEqlMeters;

            return (int)Math.Round(yards);
        }

        public static int ConvertToUsedDistance(byte val)
        {
            if (NORVATECSettings.Config.Distance == EnumDistance.Meters)
            {
                return yardsToMeters(val);
            }
            else
                return val;
        }

        public static int ConvertToGameDistance(byte val)
        {
            if (NORVATECSettings.Config.Distance == EnumDistance.Meters)
            {
                // The byte parameter limits the input to 0 to 255 meters before conversion.
                return metersToYards(val);
            }
            else
                return val;
        }
    }
}
