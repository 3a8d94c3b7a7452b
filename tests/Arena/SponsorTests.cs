using System;
using DBGame;
using Game;
using Ixtarex.Engine;
using TORBELIX.sim;
using Xunit;

namespace Tests.Arena
{
    /// <summary>A spectator's sponsor item, paid with energy, scores for its sponsor when it works.</summary>
    public class SponsorTests : IDisposable
    {
        private readonly World world = ArenaLevel.Load();

        public void Dispose()
        {
            ArenaLevel.Unload(world);
        }

        [Fact]
        public void BombCostsEnergyAndScoresForItsSponsor()
        {
            // The item's template is a blast: it reaches T, far from S.
            var sponsor = ArenaLevel.AddPlayer(world, "S");
            var target = ArenaLevel.AddPlayer(world, "T");
            ArenaLevel.StartMatch(world);
            sponsor.BetaHackSpawnPlayer(new Vector2(-50, 0), false);
            target.BetaHackSpawnPlayer(new Vector2(10, 10), false);
            var records = world.GetGlobalComponent<GameplaySessionComponent>().PlayerRecords;
            records[sponsor.ID].Energy = 12;
            var db = world.GetDatabaseGame();
            var bomb = (SponsorItem.ID)db.m_sponsorItems.FindIndex(x => x.m_name == "Bomb");
            var manager = world.LevelComponents.GetComponent<SponsorActionManagerComponent>();

            manager.UseItemServer(bomb, new Vector2(10, 10), sponsor, true);
            for (int i = 0; i < 4; i++)
                world.Update(0.05);
            Assert.Equal(2, records[sponsor.ID].Energy);
            Assert.Equal(15, records[sponsor.ID].SponsorScore);

            // Too little energy left: nothing is dropped.
            manager.UseItemServer(bomb, new Vector2(10, 10), sponsor, true);
            Assert.Single(world.Root.GetChildByName("SponsorDrops").Children);
            Assert.Equal(2, records[sponsor.ID].Energy);

            // An item this manager drops nothing for (the gift of coins, free) leaves the drops as they are.
            manager.UseItemServer((SponsorItem.ID)db.m_sponsorItems.FindIndex(x => x.m_name == "Coins"), new Vector2(10, 10), sponsor, true);
            Assert.Single(world.Root.GetChildByName("SponsorDrops").Children);
        }
    }
}
