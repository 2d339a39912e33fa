/*
 * Converts attribute values to and from the game's scale using the configured
 * AttributesMultiplier.
 */
using ZalsaTia.Settings;
using System;

namespace ZalsaTia.Converters
{
    public class AttributesConverter
    {
        public static sbyte getGameUsedAttributeValue(sbyte value)
        {
            // Rounds the quotient and raises zero or negative results to 1: with a multiplier of
            // 5, 100 gives 20 and 2 gives 1.
            sbyte gameuseValue = (sbyte)Math.Round((double)value / (double)NORVATECSettings.Config.AttributesMultiplier);
            if (gameuseValue > 0)
                return gameuseValue;
            else
                return 1;
        }

        public static sbyte setToGameAttributeValue(sbyte value)
        {
            return (sbyte)(value*NORVATECSettings.Config.AttributesMultiplier);
        }
    }
}
