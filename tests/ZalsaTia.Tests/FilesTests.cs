/*
 * Tests the CSV and XML exporters and the binary player save and progress-file listing, using a
 * PlayerImage with player 7 at 0x100. Each test attaches the image itself, read-only or writable,
 * before it creates Player objects. Dispose releases the image, restores the Config captured at
 * construction, clears ObjectManager.RetireDates and removes the temp folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;
using NORVATEC_Core.Managers;
using NORVATEC_GUI.Core.Exporters;
using ZalsaTia.DataManagment;
using ZalsaTia.FileIO;
using ZalsaTia.GameObjects;
using ZalsaTia.Settings;

namespace ZalsaTia.Tests
{
    [Collection("Game")]
    public class FilesTests : IDisposable
    {
        /// <summary>
        /// Save game 3 is also the folder name the progress-file test creates under "Players
        /// Progress".
        /// </summary>
        private readonly PlayerImage image = new PlayerImage(new DateTime(2012, 3, 14), 3);
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        /// <summary>
        /// This is captured before any test replaces the static Config, so Dispose can put it back.
        /// </summary>
        private readonly Config config = NORVATECSettings.Config;

        public FilesTests()
        {
            Directory.CreateDirectory(folder);
            // The arguments are the record address, ID 7, every attribute at 12, every position at
            // 20, CA 140, PA 170 and the birth date.
            image.AddPlayer(0x100, 7, 12, 20, 140, 170, new DateTime(1990, 5, 1));
        }

        public void Dispose()
        {
            image.Dispose();
            NORVATECSettings.Config = config;
            ObjectManager.RetireDates = null;
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ExportsAPlayersPropertiesToCSV()
        {
            image.Attach(false);
            ObjectManager.RetireDates = new List<Retire>();   // a loaded game without retirements
            string path = Path.Combine(folder, "p.csv");
            using (FileStream fs = new FileStream(path, FileMode.CreateNew))
                CSVExporter.writePropertiesToStream(new Player(0x100), fs);

            string csv = File.ReadAllText(path);
            // AddPlayer writes "Ana" and "Silva" plus the ID, so the name is "Ana Silva7". Each
            // property is written as name, ";=;" and value on its own line.
            Assert.StartsWith("\nName;=;Ana Silva7\nCA;=;140\nPA;=;170\n     Player", csv);
            Assert.Contains("\nGoalKeeperAttributes\nAerialAbility;=;12", csv);
            Assert.Contains("\nPlayerInjury\n", csv);   // a fit player: the section stays empty
        }

        [Fact]
        public void ExportsPlayersToXMLFiles()
        {
            image.AddPlayer(0x500, 8, 9, 20, 100, 120, new DateTime(1992, 1, 1));
            // The new bytes go into the last-name text of the second player before Attach copies
            // the image to disk.
            Encoding.UTF8.GetBytes("Silva7\0").CopyTo(image.Bytes, 0x500 + 0x3C8);   // the same name as player 7
            image.Attach(false);
            NORVATECSettings.Config = new Config { Currencies = new List<Currency> { new Currency { Name = "Euro", Value = 1.15, Symbol = "E" } } };
            PlayerXMLExporter exporter = new PlayerXMLExporter(new List<Player> { new Player(0x100), new Player(0x500) }, folder, "Export");
            // The exporter finishes on its own schedule, so the test waits on Complete for up to
            // ten seconds.
            ManualResetEvent done = new ManualResetEvent(false);
            exporter.Complete += (s, e) => done.Set();

            exporter.Start();

            Assert.True(done.WaitOne(10000));
            // Current counts the players exported, and both must be done.
            Assert.Equal(2, exporter.Current);
            Assert.Contains("<Handling Value=\"12\" />", File.ReadAllText(Path.Combine(folder, "Ana Silva7.pxml")));
            // The two players share a name, and the second file tells them apart with its ID 8.
            // Its Handling of 9 shows it holds the second player's values.
            Assert.Contains("<Handling Value=\"9\" />", File.ReadAllText(Path.Combine(folder, "Ana Silva7 8.pxml")));
        }

        [Fact]
        public void SavesAndReadsBackAPlayersFixedValues()
        {
            // The image is writable because the changes below and the read-back from file both go
            // through the setters into the image.
            image.Attach(true);
            Player p = new Player(0x100);
            string path = Path.Combine(folder, "p.bin");
            Assert.True(serialize.savePlayerToFile(path, p));
            p.CA = 1;
            p.Height = 1;
            p.Born = new DateTime(2000, 1, 1);

            // The read fills in and returns the same Player, bringing back the saved CA, height
            // and birth date over the changed ones.
            Assert.Same(p, serialize.readPlayerFromFile(path, p));
            Assert.Equal(140, p.CA);
            Assert.Equal(180, p.Height);
            Assert.Equal(new DateTime(1990, 5, 1), p.Born);
        }

        [Fact]
        public void ListsTheNumbersOfAPlayersProgressFiles()
        {
            image.Attach(false);
            // Progress files sit in a folder named after the save game, 3 here, and are named
            // save-player-number.fph.
            string slot = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Players Progress", "3");
            Directory.CreateDirectory(slot);
            foreach (string name in new[] { "3-7-10.fph", "3-7-2.fph", "3-71-4.fph" })
                File.WriteAllText(Path.Combine(slot, name), "");
            try
            {
                // 3-71-4 belongs to player 71 and is left out. The numbers come back sorted as
                // integers, so 2 comes before 10.
                Assert.Equal(new[] { 2, 10 }, PlayerIO.getPlayerFilesNums(new Player(0x100)));
            }
            finally
            {
                Directory.Delete(slot, true);
            }
        }
    }
}
