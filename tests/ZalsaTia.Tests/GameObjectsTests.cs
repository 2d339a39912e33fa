/*
 * Tests game objects that follow pointers or convert values. Each test writes raw values into a
 * PlayerImage, attaches it read-only and reads them back through Agent, Player and Clausule.
 * Dispose closes the file and resets the static game version that PlayerImage installs.
 */
using System;
using System.Collections.Generic;
using Xunit;
using NORVATEC_Core.Managers;
using ZalsaTia.GameObjects;
using ZalsaTia.Offsets;
using ZalsaTia.Settings;

namespace ZalsaTia.Tests
{
    /// <summary>
    /// Game objects that follow pointers or convert values, read from a small image of the game.
    /// </summary>
    [Collection("Game")]
    public class GameObjectsTests : IDisposable
    {
        private readonly PlayerImage image = new PlayerImage(new DateTime(2012, 3, 14), 3);

        public void Dispose()
        {
            image.Dispose();
        }

        [Fact]
        public void AnAgentsClientsHoldItsPlayersAndPlayerStaff()
        {
            image.AddPlayer(0x100, 7, 12, 20, 140, 170, new DateTime(1990, 5, 1));
            // The value at the start of a person block tells a client's kind. Here 0x51 is set as
            // PlayerValue below, and 0x52 as PlayerStaffValue.
            image.Int32(0x100 + PlayerOffsets.PersonMemoryAddress, 0x51);
            image.Int32(0x1200, 0x52);                                   // a player-staff person block
            // With begin at 0x1100 and end at 0x1108, the list holds two 4-byte entries.
            image.Int32(0x1000 + AgentOffsets.ClientList, 0x1100);       // list header {begin, end, capacity}
            image.Int32(0x1004 + AgentOffsets.ClientList, 0x1108);
            // Entries point at person blocks and not at records, so the record is found by
            // subtracting the person-block offset, as the last assertion shows.
            image.Int32(0x1100, 0x100 + PlayerOffsets.PersonMemoryAddress);
            image.Int32(0x1104, 0x1200);
            image.Attach(false);
            // These are set after Attach, on the version PlayerImage installed.
            Global.version.MemoryAddresses.PlayerValue = 0x51;
            Global.version.MemoryAddresses.PlayerStaffValue = 0x52;

            List<Player> clients = new Agent(0x1000).Clients;

            Assert.Equal(7, clients[0].ID);
            Assert.Equal(0x1200 - PlayerStaffOffsets.PersonMemoryAddress, Assert.IsType<PlayerStaff>(clients[1]).MemoryAddress);
        }

        [Fact]
        public void APathThroughAnEmptyLinkGivesNull()
        {
            image.AddPlayer(0x100, 7, 12, 20, 140, 170, new DateTime(1990, 5, 1));
            image.Attach(false);

            // The CityOfBirth pointer in the image is zero, so the path gives null instead of
            // throwing.
            Assert.Null(new Player(0x100).GetObjectPropertyValue("CityOfBirth.Name"));
        }

        [Fact]
        public void AClausesAmountIsShownInTheChosenCurrencyAndAPercentageIsNot()
        {
            // A clause keeps its amount at offset 4 and its type byte at offset 8. This writes one
            // clause at 0x1000 and one at 0x1010.
            image.Int32(0x1004, 1000);
            image.Bytes[0x1008] = (byte)ClausuleType.MinimumFeeRelease;
            image.Int32(0x1014, 20);
            image.Bytes[0x1018] = (byte)ClausuleType.SellOnFeeProfitPercentage;
            image.Attach(false);
            Config before = NORVATECSettings.Config;
            NORVATECSettings.Config = new Config
            {
                Currencies = new List<Currency> { new Currency { Name = "Dollar", Value = 1.65, Symbol = "$" } },
                Currency = new Currency { Name = "Dollar" }
            };
            try
            {
                // The minimum-fee amount is converted at 1000 × 1.65 = 1650, while the sell-on
                // percentage of 20 stays as it is.
                Assert.Equal(1650, new Clausule(0x1000).Value);
                Assert.Equal(20, new Clausule(0x1010).Value);
            }
            finally
            {
                NORVATECSettings.Config = before;
            }
        }
    }
}
