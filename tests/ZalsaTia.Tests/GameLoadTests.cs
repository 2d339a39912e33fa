/*
 * Defines the "Game" test collection and tests full loads of images written by GameImageWriter
 * through FMGameData.LoadData in file mode. Each test writes the Game script, sometimes with an
 * "active" line added, to its own temp file and loads it with the shared Load helper, which other
 * test classes also use. The loaded data, the static Global values and FMLoadedStatus are then
 * checked. A missing image must leave the game not loaded, and a rewritten image must reach the
 * already loaded data through UpdateGameData.
 */
using System;
using System.IO;
using System.Linq;
using GameImage;
using NORVATEC_GUI.windows;
using Xunit;
using ZalsaTia.DataManagment;
using ZalsaTia.GameInterface;
using ZalsaTia.GameObjects;
using ZalsaTia.ProcessFunctions;

namespace ZalsaTia.Tests
{
    /// <summary>
    /// Classes marked [Collection("Game")] run in this one collection, one after another, because
    /// they replace the same static ProcessManager and Global state.
    /// </summary>
    [CollectionDefinition("Game", DisableParallelization = true)]
    public class GameCollection { }

    /// <summary>
    /// Loads images of the game written by its stand-in and reads them back through the library.
    /// </summary>
    [Collection("Game")]
    public class GameLoadTests : IDisposable
    {
        /// <summary>
        /// The tests append an "active" line to this script to pick which person or club
        /// Global.ActiveObject reports.
        /// </summary>
        public const string Game = @"
date 2012-03-14
savegame 7
club 10 ""Forest Rangers""
nation 44 England
nation 45 Wales
player 100 Ana Silva 1990-05-20 150 170 MentalAttributes.Flair=15 club=10 nation=45
player 101 Ben Hale 1995-12-31 90 160 club=10 nation=44
staff 200 Dora Kent 1960-02-29 110 130 CoachingAttributes.Tactical=18 club=10 nation=44
";
        private readonly string image = Path.GetTempFileName();

        /// <summary>
        /// Loading in file mode reads the image at the path instead of a running process. An empty
        /// progress window lets the load run without a visible one.
        /// </summary>
        public static FMGameData Load(string path)
        {
            FMGameData data = new FMGameData { wndProg = new wndProgressBarEmpty() };
            data.LoadData(453212, AccessMethod.File, path);
            return data;
        }

        public void Dispose()
        {
            // The checks let Dispose run even when a test left no process or open stream behind.
            if (ProcessManager.fmProcess != null && ProcessManager.fmProcess.fileStream != null)
                ProcessManager.fmProcess.fileStream.Close();
            File.Delete(image);
        }

        [Fact]
        public void LoadDataReadsThePeopleAndClubsOfTheImage()
        {
            GameImageWriter.Write(Game + "active player 100", image);
            FMGameData data = Load(image);

            Assert.Equal(FMLoadedStatus.Loaded, data.gameManager.FMLoaded());
            Player ana = data.Players.Single(p => p.ID == 100);
            Assert.Equal("Ana", ana.FirstName);
            Assert.Equal("Silva", ana.LastName);
            Assert.Equal(new DateTime(1990, 5, 20), ana.Born);
            Assert.Equal(45, ana.Nation.ID);
            // The staff member is not counted among the two players.
            Assert.Equal(2, data.Players.Count);
            Staff dora = data.NonPlayingStaff.Single();
            Assert.Equal("Kent", dora.LastName);
            // A leap-day birth date must come back from the image unchanged.
            Assert.Equal(new DateTime(1960, 2, 29), dora.Born);
            Assert.Equal(44, dora.Nation.ID);
            Assert.Equal(2, data.Countries.Count);
            Club club = data.Clubs.Single();
            Assert.Equal("Forest Rangers", club.Name);
            // Club 10's first team holds both players assigned to it in the script.
            Assert.Equal(2, club.Teams[0].NumberOfPlayers);
        }

        [Fact]
        public void GlobalGivesTheDateSaveGameAndActiveObject()
        {
            GameImageWriter.Write(Game + "active player 100", image);
            Load(image);
            // These statics come from the most recent load and not from the FMGameData it
            // returned.
            Assert.Equal(new DateTime(2012, 3, 14), Global.IngameDate);
            Assert.Equal(7, Global.CurrentSaveGame);
            Player active = Assert.IsType<Player>(Global.ActiveObject);
            Assert.Equal(100, active.ID);

            GameImageWriter.Write(Game + "active staff 200", image);
            Load(image);
            Staff staff = Assert.IsType<Staff>(Global.ActiveObject);
            Assert.Equal(200, staff.ID);

            // A club's screen shows its first team; the image's nations have no teams of their own.
            GameImageWriter.Write(Game + "active club 10", image);
            // Each load replaces the active object seen by the previous load.
            Load(image);
            Club club = Assert.IsType<Club>(Global.ActiveObject);
            Assert.Equal(10, club.ID);
        }

        [Fact]
        public void AMissingImageLeavesTheGameNotLoaded()
        {
            // Loading a path that does not exist leaves the game not loaded and the save game
            // invalid.
            FMGameData data = Load(image + ".missing");
            Assert.Equal(FMLoadedStatus.NotLoaded, data.gameManager.FMLoaded());
            Assert.False(data.validSaveGame);
        }

        [Fact]
        public void UpdateGameDataPicksUpAPersonAddedToTheGame()
        {
            GameImageWriter.Write(Game, image);
            FMGameData data = Load(image);
            Assert.Equal(2, data.Players.Count);

            // The game's memory changes under the attached library: the same file, written anew.
            ProcessManager.fmProcess.fileStream.Close();
            GameImageWriter.Write(Game + "player 102 Carl Olsen 1985-01-01 120 125", image);
            // The new bytes are written to the same path, and the library reads them through a new
            // read-only stream that rescans the game data.
            ProcessManager.fmProcess.fileStream = new FileStream(image, FileMode.Open, FileAccess.Read);
            data.UpdateGameData(true);
            Assert.Contains(data.Players, p => p.ID == 102 && p.LastName == "Olsen");
        }
    }
}
