/*
 * Converts attribute values between the game's stored scale and the shown scale by dividing or
 * multiplying by the configured AttributesMultiplier.
 */
using System;
using ZalsaTia.Settings;

namespace ZalsaTia.Converters
{
    public class AttributesConverter
    {
        public static sbyte getGameUsedAttributeValue(sbyte value)
        {
            // Math.Round rounds halves to even, so with a multiplier of 10, 45 gives 4, which
            // converts back to 40.
            sbyte val = (sbyte)Math.Round(((double)value / NORVATECSettings.Config.AttributesMultiplier));
            return val;
        }

        public static sbyte setToGameAttributeValue(sbyte value)
        {
            return (sbyte)(value * NORVATECSettings.Config.AttributesMultiplier);
        }
    }
}
