/*
 * Tests scouting ratings and formation picks on players in a PlayerImage with save game 1. Dispose
 * also clears the static Scout.GeneralPositions and BestFormations.formations, so no later test
 * sees what a test set there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using ZalsaTia.GameObjects;
using ZalsaTia.Scouting;

namespace ZalsaTia.Tests
{
    [Collection("Game")]
    public class ScoutingTests : IDisposable
    {
        private readonly PlayerImage image = new PlayerImage(new DateTime(2012, 3, 14), 1);

        public void Dispose()
        {
            image.Dispose();
            Scout.GeneralPositions = null;
            BestFormations.formations = null;
        }

        [Fact]
        public void RatesAPlayerForEachGeneralPositionAndPerPosition()
        {
            // Every attribute at 10 of 20 earns half of what the built-in goalkeeper weights allow;
            // suitability 10 of 20 keeps 48% of that plus half of the other 52%.
            image.AddPlayer(0x100, 7, 10, 10, 150, 150, new DateTime(1990, 5, 1));
            image.Attach(false);
            // Cleared before any Player is rated, so nothing left by an earlier test affects the
            // ratings.
            Scout.GeneralPositions = null;
            Player p = new Player(0x100);

            // This works out as 50 × (0.48 + 0.52 × 0.5) = 50 × 0.74 = 37.
            Assert.Equal(37, p.PlayerPositionalRating(EnumPlayerPositions.GK).ActualRating);
            PlayerRating rating = p.PlayerRating;
            Assert.Equal(EnumPlayerGeneralPositions.GK, rating.ActualBestPos);
            Assert.Equal(50, rating.ActualRating);
            Assert.Equal(50, rating.PotentialRating);
        }

        [Fact]
        public void PutsTheBestPlayerOfEachSlotIntoTheFormation()
        {
            // Both players fit every position at 20. Player 8 at 0x500 has attributes of 10 and
            // outrates player 7, whose attributes are 5.
            image.AddPlayer(0x100, 7, 5, 20, 120, 120, new DateTime(1990, 5, 1));
            image.AddPlayer(0x500, 8, 10, 20, 120, 120, new DateTime(1990, 5, 1));
            image.Attach(false);
            Formation f = new Formation { TaticName = "keeper and strikers" };
            // Slot 0 keeps its default position, and the other ten slots are all strikers.
            for (int i = 1; i < 11; i++) f.FormationPositions[i] = EnumPlayerPositions.FS;
            BestFormations.formations = new List<Formation> { f };

            BestFormations best = new BestFormations(new List<Player> { new Player(0x100), new Player(0x500) });

            Assert.Same(f, best.getBestFormation(50));
            // BestTeam maps record addresses to slot indexes. The stronger player takes slot 0,
            // and the other player fills slot 1.
            Assert.Equal(0x500, f.BestTeam.Single(t => t.Value == 0).Key);
            Assert.Equal(0x100, f.BestTeam.Single(t => t.Value == 1).Key);
            // Only the slot-0 keeper rating of 50 counts, and strikers rate 0 with the built-in
            // weights. Spread over 11 slots, that gives 50 / 11.
            Assert.Equal(50 / 11.0, best.formationRatings.Single().Value, 6);
            // With 101 no formation is returned, and the stored rating of the formation drops to
            // 0.
            Assert.Null(best.getBestFormation(101));
            Assert.Equal(0, best.formationRatings.Single().Value);
        }
    }
}
