/*
 * Sets a known Config, checks the static currency, distance, attribute and date converters against
 * worked values, then restores the previous Config in finally.
 */
using System.Collections.Generic;
using Xunit;
using NORVATEC_Core.Managers;
using ZalsaTia.Converters;
using ZalsaTia.Settings;

namespace ZalsaTia.Tests
{
    [Collection("Game")]
    public class ConvertersTests
    {
        [Fact]
        public void ConvertCurrencyDistanceAttributesAndDatesBySettings()
        {
            Config before = NORVATECSettings.Config;
            NORVATECSettings.Config = new Config
            {
                AttributesRange = 20,
                Distance = EnumDistance.Meters,
                Wages = EnumWages.Monthly,
                Currencies = new List<Currency> { new Currency { Name = "Euro", Value = 1.15, Symbol = "E" }, new Currency { Name = "Dollar", Value = 1.65, Symbol = "$" } },
                Currency = new Currency { Name = "Dollar" }
            };
            try
            {
                // 1000 × 1.65 = 1650.
                Assert.Equal(1650, CurrencyConverter.ConvertToUsedCurrency(1000));
                // With true as the second argument the result is 7095, which is 1650 × 4.3, and
                // Wages is set to Monthly.
                Assert.Equal(7095, CurrencyConverter.ConvertToUsedCurrency(1000, true));
                // 100 game units become 91 meters, since 100 × 0.9144 = 91.44. The Yards check
                // below shows that game distances are already in yards.
                Assert.Equal(91, DistanceConverter.ConvertToUsedDistance(100));
                Assert.Equal(100, DistanceConverter.ConvertToGameDistance(91));
                Assert.Equal(20, AttributesConverter.getGameUsedAttributeValue(100));
                // A game value of 2 is 0.4 on the 20 scale, yet it shows as 1 and not 0.
                Assert.Equal(1, AttributesConverter.getGameUsedAttributeValue(2));
                Assert.Equal(100, AttributesConverter.setToGameAttributeValue(20));

                NORVATECSettings.Config.Distance = EnumDistance.Yards;
                Assert.Equal(100, DistanceConverter.ConvertToUsedDistance(100));

                int month, day;
                // The day is zero-based. 2012 is a leap year, so January and February take 60
                // days, and 73 − 60 = 13 gives the 14th of March.
                DateConverter.dataCalculation(2012, 73, out month, out day);
                Assert.Equal(new[] { 3, 14 }, new[] { month, day });
            }
            finally
            {
                NORVATECSettings.Config = before;
            }
        }
    }
}
