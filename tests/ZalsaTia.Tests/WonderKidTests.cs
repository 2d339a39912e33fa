/*
 * Tests the wonder-kid generator in two ways: whether generateValue draws values from bands chosen
 * by their weights, and whether ImportFromXML loads position attribute lists and probabilities
 * from WonderKidGenerator/settings.xml under the test output folder. The import test writes the
 * file, imports it, deletes it and imports again. It reads the generator's static state straight
 * after each import.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Xunit;
using ZalsaTia.GameObjects;
using ZalsaTia.WonderKid_Generator;

namespace ZalsaTia.Tests
{
    public class WonderKidTests
    {
        [Fact]
        public void GeneratesValuesInBandsDrawnByTheirWeights()
        {
            // A weight of 1 in 100 still gets drawn; the rest of the draws fall in the top band.
            GeneratorProbability prob = new GeneratorProbability { Range1 = 1, Range2 = 0, Range3 = 0, Range4 = 0, Range5 = 0, Range6 = 99 };
            List<byte> values = Enumerable.Range(0, 3000).Select(i => WonderKidGenerator.generateValue(prob)).ToList();

            // When only Range1 and Range6 carry weight, every value lands in 1 to 5 or 19 to 20.
            Assert.All(values, v => Assert.True((v >= 1 && v <= 5) || v == 19 || v == 20));
            Assert.Contains(values, v => v <= 5);
            // When every weight is zero, the result is 0.
            Assert.Equal(0, WonderKidGenerator.generateValue(new GeneratorProbability { Range1 = 0, Range2 = 0, Range3 = 0, Range4 = 0, Range5 = 0, Range6 = 0 }));
        }

        [Fact]
        public void ImportsItsSettingsFromXMLOrFallsBackToTheDefaultWeights()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WonderKidGenerator");
            string file = Path.Combine(folder, "settings.xml");
            WonderKidXMLFormat settings = new WonderKidXMLFormat();
            settings.GK_KeyAttributes.Add("GoalKeeperAttributes.Handling");
            settings.DC_AdditionalAttributes.Add("MentalAttributes.Bravery");
            settings.KeyAttributesProbabilities.Range6 = 77;
            Directory.CreateDirectory(folder);
            using (TextWriter w = new StreamWriter(file))
                new XmlSerializer(typeof(WonderKidXMLFormat)).Serialize(w, settings);
            try
            {
                WonderKidGenerator.ImportFromXML();
                Assert.Equal(new[] { "GoalKeeperAttributes.Handling" }, WonderKidGenerator.DictionaryKeyAttributes[EnumPlayerGeneralPositions.GK]);
                // The file's DC_AdditionalAttributes list is read back under the CB key.
                Assert.Equal(new[] { "MentalAttributes.Bravery" }, WonderKidGenerator.DictionaryAditionalKeyAttributes[EnumPlayerGeneralPositions.CB]);
                Assert.Equal(77, WonderKidGenerator.KeyAttributesProbabilities.Range6);
            }
            finally
            {
                // The delete runs even when an assertion fails, so the next import never finds the
                // file.
                File.Delete(file);
            }

            WonderKidGenerator.ImportFromXML();
            // Once the file is gone, Range6 is 11 instead of the 77 written earlier.
            Assert.Equal(11, WonderKidGenerator.KeyAttributesProbabilities.Range6);
        }
    }
}
