/*
 * Builds a game image from the Game script with GameImageWriter, loads it through
 * GameLoadTests.Load, and checks player and staff values across their attribute groups. It also
 * checks that edits reach the image file and that the built-in weights favour the keeper. xUnit
 * makes a new instance for each test, so each test gets its own temp file and a fresh load.
 * Loading leaves the file open on the static ProcessManager.fmProcess, which Dispose closes before
 * deleting the file. That shared static state is why the class belongs to the "Game" collection.
 */
using System;
using System.IO;
using System.Linq;
using GameImage;
using Xunit;
using ZalsaTia.DataManagment;
using ZalsaTia.GameInterface;
using ZalsaTia.GameObjects;
using ZalsaTia.Scouting;

namespace ZalsaTia.Tests
{
    /// <summary>
    /// The values the window's cells show and edit, read from images of the game.
    /// </summary>
    [Collection("Game")]
    public class AttributeTests : IDisposable
    {
        /// <summary>
        /// Each player or staff line gives an ID, two names, a birth date, two numbers,
        /// Group.Attribute=value pairs and a club. The first of the two numbers reads back as CA,
        /// as Sam's 150 shows below.
        /// </summary>
        private const string Game = @"
date 2012-03-14
club 10 Rovers
player 1 Kai Keeper 1988-04-02 140 150 GoalKeeperAttributes.Handling=19 GoalKeeperAttributes.Reflexes=19 GoalKeeperAttributes.OneOnOnes=18 GoalKeeperAttributes.AerialAbility=17 GoalKeeperAttributes.Communication=16 GoalKeeperAttributes.CommandOfArea=17 MentalAttributes.Positioning=17 MentalAttributes.Concentration=16 PhysicalAttributes.Jumping=15 TechnicalAttributes.Finishing=2 PhysicalAttributes.Pace=5 club=10
player 2 Sam Striker 1991-08-30 150 160 TechnicalAttributes.Finishing=19 TechnicalAttributes.Dribbling=17 TechnicalAttributes.FirstTouch=17 TechnicalAttributes.Technique=16 TechnicalAttributes.Heading=15 MentalAttributes.OffTheBall=18 MentalAttributes.Composure=16 MentalAttributes.Flair=15 PhysicalAttributes.Pace=18 PhysicalAttributes.Acceleration=18 HiddenAttributes.Consistency=14 PersonalityAttributes.Ambition=13 GoalKeeperAttributes.Handling=1 GoalKeeperAttributes.Reflexes=1 club=10
staff 3 Tom Coach 1965-01-15 120 130 CoachingAttributes.Tactical=18 CoachingAttributes.Mental=15 StaffMentalAttributes.Determination=16 StaffMentalAttributes.Motivating=15 StaffMentalAttributes.LevelOfDiscipline=14 TacticalAttributes.Width=12 RolesAttributes.Manager=17 NonTacticalAttributes.MindGames=11 club=10
";
        /// <summary>
        /// GetTempFileName creates an empty file that the constructor overwrites, so no two tests
        /// share an image.
        /// </summary>
        private readonly string image = Path.GetTempFileName();
        private FMGameData data;

        public AttributeTests()
        {
            GameImageWriter.Write(Game, image);
            // Load points ProcessManager.fmProcess at this file, and the edit test and Dispose
            // rely on that.
            data = GameLoadTests.Load(image);
        }

        public void Dispose()
        {
            // The stream opened by Load stays open, and it must be closed before File.Delete can
            // remove the file.
            ProcessManager.fmProcess.fileStream.Close();
            File.Delete(image);
        }

        [Fact]
        public void APlayersValuesReadAcrossTheGroups()
        {
            // Single fails the test if no player, or more than one, has ID 2.
            Player sam = data.Players.Single(p => p.ID == 2);
            Assert.Equal(150, sam.CA);
            Assert.Equal(new DateTime(1991, 8, 30), sam.Born);
            Assert.Equal(19, sam.TechnicalAttributes.Finishing);
            Assert.Equal(15, sam.MentalAttributes.Flair);
            Assert.Equal(18, sam.PhysicalAttributes.Pace);
            Assert.Equal(14, sam.HiddenAttributes.Consistency);
            Assert.Equal(13, sam.PersonalityAttributes.Ambition);
            Assert.Equal(19, data.Players.Single(p => p.ID == 1).GoalKeeperAttributes.Reflexes);
        }

        [Fact]
        public void AStaffMembersValuesReadAcrossTheGroups()
        {
            // Single also asserts that the script's one staff line gives exactly one non-playing
            // staff member.
            Staff tom = data.NonPlayingStaff.Single();
            Assert.Equal(18, tom.CoachingAttributes.Tactical);
            Assert.Equal(12, tom.TacticalAttributes.Width);
            Assert.Equal(17, tom.RolesAttributes.Manager);
            Assert.Equal(11, tom.NonTacticalAttributes.MindGames);
            // Tactics: 18 * 9 + (16 + 15 + 14) * 2 = 252, which is six stars.
            Assert.Equal(tom.Stars_Tactics, tom.StaffRating.Tactics);
            // The rating must agree with the star property and with the hand-worked value.
            Assert.Equal(6, tom.StaffRating.Tactics);
        }

        [Fact]
        public void AnEditedValueIsWrittenIntoTheGame()
        {
            // Swaps the stream Load opened for a read-write one, so the property setters below can
            // write into the file.
            ProcessManager.fmProcess.fileStream.Close();
            ProcessManager.fmProcess.fileStream = new FileStream(image, FileMode.Open, FileAccess.ReadWrite);
            Player sam = data.Players.Single(p => p.ID == 2);
            sam.CA = 155;
            sam.MentalAttributes.Flair = 9;

            // A fresh load from disk proves the new values were written to the file and not only
            // held in the edited object.
            Player reloaded = GameLoadTests.Load(image).Players.Single(p => p.ID == 2);
            Assert.Equal(155, reloaded.CA);
            Assert.Equal(9, reloaded.MentalAttributes.Flair);
        }

        [Fact]
        public void PlayerRatingWithTheBuiltInWeightsRatesTheKeeperInGoalAndNotTheStriker()
        {
            // The built-in weights rate goalkeepers alone; every other position rates 0.
            PlayerRating keeper = data.Players.Single(p => p.ID == 1).PlayerRating;
            PlayerRating striker = data.Players.Single(p => p.ID == 2).PlayerRating;
            // ActualBestPos is the general position with the highest rating.
            Assert.Equal(EnumPlayerGeneralPositions.GK, keeper.ActualBestPos);
            Assert.InRange(keeper.ActualRating, 60, 99);
            // Exact ratings are not pinned down; a keeper in the 60 to 99 range and a striker near
            // zero are enough to show the weighting.
            Assert.InRange(striker.ActualRating, 0, 20);
        }
    }
}
