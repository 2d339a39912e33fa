/*
 * Checks that Config.Load reads config.xml from the application base directory and installs a new
 * Config in NORVATECSettings.Config. The finally block deletes the file and puts back the previous
 * Config, so later tests keep their settings.
 */
using System;
using System.IO;
using Xunit;
using ZalsaTia.Settings;

namespace ZalsaTia.Tests
{
    [Collection("Game")]
    public class ConfigTests
    {
        [Fact]
        public void LoadReadsConfigXmlAndRestoresTheDefaultCurrencies()
        {
            Config before = NORVATECSettings.Config;
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.xml");
            // The XML names only one currency, so the currency count and symbol checked below have
            // to come from the restored defaults.
            File.WriteAllText(path, "<NORVATECConfig><AttributesRange>20</AttributesRange><RatingsPath>r.xml</RatingsPath>"
                + "<Distance>Yards</Distance><Currency><Name>dollar</Name></Currency></NORVATECConfig>");
            try
            {
                before.Load();
                Config loaded = NORVATECSettings.Config;

                // Load replaces the static Config rather than filling in the instance it was
                // called on.
                Assert.NotSame(before, loaded);
                // An AttributesRange of 20 maps onto the game's 100-point scale at a multiplier of
                // 5, because 20 × 5 = 100.
                Assert.Equal(5, loaded.AttributesMultiplier);
                Assert.Equal("r.xml", loaded.RatingsPath);
                Assert.Equal(EnumDistance.Yards, loaded.Distance);
                Assert.Equal(3, loaded.Currencies.Count);
                // The XML gives only the name "dollar"; the "$" symbol comes from the default
                // currency list.
                Assert.Equal("$", loaded.Currency.Symbol);
            }
            finally
            {
                File.Delete(path);
                NORVATECSettings.Config = before;
            }
        }
    }
}
