using System.Linq;
using Game;
using Ixtarex.Engine;
using TORBELIX.sim;
using UserInterface;
using UserInterface.Hud.Player;
using UserInterface.Shared.Hud;
using Xunit;

namespace Tests.Start
{
    /// <summary>The user's gear in the first battle acts in the server world, which decides the match.</summary>
    public partial class StartPathTests
    {
        /// <summary>The first battle started, the user's player at rest: the client's world, the server's session, the user's player.</summary>
        private (World World, GameplaySessionComponent Server, Player Player) StartFirstBattle()
        {
            RunUntil(() => Top<MainRoot, global::UserInterface.Menus.Disclaimer.DisclaimerMenu>() != null);
            foreach (var name in new[] { "btnContinue", "btnSkin", "userName" })
                Tap(name);
            Assert.Contains(StageRenderer.Stages.ToList(), stage => stage.Type("Ana"));
            Tap("btnConfirm");
            var world = GameApplication.Instance.World;
            RunUntil(() => world.CurrentLevelPath == "Levels/World/World.level" && Top<GameRoot, PlayerHUD>() != null);
            SkipSpawnChoice(world);
            var server = world.Peer.Root.AllComponents.OfType<GameplaySessionComponent>().Single();
            RunUntil(() => server.GamePhase == GameplaySessionComponent.GameSessionPhase.Started);
            var player = Assert.IsType<Player>(world.Root.AllComponents.OfType<GameplaySessionComponent>().Single().LocalPlayer);
            Vector3? last = null;
            RunUntil(() => { var now = player.GameObject.WorldPosition; bool still = now == last; last = now; return still; });
            return (world, server, player);
        }

        [Fact]
        public void BtnWeaponHurtsABotInTheServerWorldAndTheBotThatFallsIsTheUsersKill()
        {
            var (world, server, player) = StartFirstBattle();
            // The bots of the server world stopped, one is put before the user's player within its weapon's reach.
            foreach (var controller in world.Peer.Root.AllComponents.OfType<BotPlayerController>())
                controller.Enabled = false;
            var bot = server.PlayerRecords.Values.Where(r => r.IsBot).Select(r => (Player)r.Player).First(p => p.IsAlive);
            var reach = new Ability(player.EquipmentComponent.EquippedWeapon.WeaponDef.m_ability, world.GetDatabaseGame()).Details.m_range;
            var at = player.GameObject.WorldPosition + player.GameObject.WorldRotation * -Vector3.Front * (reach / 2);
            bot.Teleport(new Vector2(at.X, at.Z));
            bot.SetControllableDesiredCoords(at);
            // Hurt first (no one's hit), it falls before its own shots fell the user.
            bot.ApplyDamage(bot.Health - 400);

            // Each tap of btnWeapon (the start's own) uses the weapon, and each use of the user's gear runs in the server
            // world too, where its shots hurt the bot.
            var user = server.PlayerRecords[player.ID];
            int used = 0, usedThere = 0, taps = 0;
            world.AddHandler(GameTrackingComponent.UsedWeaponAbility, (_, e) => used += e.shootingPlayer.ID == player.ID ? 1 : 0);
            world.Peer.AddHandler(GameTrackingComponent.UsedWeaponAbility, (_, e) => usedThere += e.shootingPlayer.ID == player.ID ? 1 : 0);
            var button = Top<GameRoot, PlayerHUD>().btnWeapon;
            do
            {
                global::Start.Program.Tap("btnWeapon");
                Assert.True(used >= ++taps);
                Assert.Equal(used, usedThere);
                RunUntil(() => button.State != ActionButton.StateCooldown || !bot.IsAlive);
            }
            while (bot.IsAlive && taps < 20);
            Assert.False(bot.IsAlive);
            Assert.Equal(1, user.Kills);
            var hud = Top<GameRoot, PlayerHUD>();
            RunUntil(() => hud.killFeed.Children.OfType<KillMessage>().Any(m => m.Visible && m.victim.Text == server.PlayerRecords[bot.ID].Username));
            Assert.Equal("Ana", hud.killFeed.Children.OfType<KillMessage>().First(m => m.victim.Text == server.PlayerRecords[bot.ID].Username).killer.Text);
        }

        [Fact]
        public void AMedkitIsSpentOnceInEachWorldByABotOrTheUserAtLowHealthAndByBtnConsumable()
        {
            var (world, server, player) = StartFirstBattle();
            // The bots of the server world stopped and set apart, out of the user's reach and each other's (a player fires
            // on its own at the nearest one within its weapon's reach), so that none fells the user at low health.
            var start = player.GameObject.WorldPosition;
            var spots = new[] { -32f, 0f, 32f }.SelectMany(x => new[] { -32f, 0f, 32f }, (x, z) => new Vector3(x, 0, z))
                .Where(p => p != Vector3.Zero).OrderByDescending(p => Vector3.DistanceSq(p, start));
            foreach (var (controller, spot) in world.Peer.Root.AllComponents.OfType<BotPlayerController>().Zip(spots))
            {
                controller.Enabled = false;
                var them = controller.GetComponent<Player>();
                them.Teleport(new Vector2(spot.X, spot.Z));
                them.SetControllableDesiredCoords(spot);
            }
            var db = world.GetDatabaseGame();
            Assert.True(db.Find("Medkit", out DBGame.Item.ID item));
            Assert.True(db.Find(item, out DBGame.Consumable.ID medkit));
            // Two medkits each, picked up in the server world (its copies in the client's following), for a bot and the
            // user; each, hurt to the trigger there, uses one in each world, which heals it.
            var bot = server.PlayerRecords.Values.Where(r => r.IsBot).Select(r => (Player)r.Player).First(p => p.IsAlive);
            var copy = (Player)server.PlayerRecords[player.ID].Player;
            foreach (var user in new[] { bot, copy })
            {
                var client = world.Root.AllComponents.OfType<Player>().Single(p => p.ID == user.ID);
                user.EquipmentComponent.PickupConsumable(medkit);
                user.EquipmentComponent.PickupConsumable(medkit);
                RunUntil(() => client.EquipmentComponent.ConsumableCharges == 2);
                user.ApplyDamage(user.Health - user.HealthPackConfig.m_healthRemainingTrigger);
                RunUntil(() => user.Health > user.HealthPackConfig.m_healthRemainingTrigger + 100);
                Assert.Equal((1u, 1u), (user.EquipmentComponent.ConsumableCharges, client.EquipmentComponent.ConsumableCharges));
            }

            // A bot whose copy fell in the client's world (its own death takes its equipment there) spends one in the
            // server world only.
            var lone = server.PlayerRecords.Values.Where(r => r.IsBot).Select(r => (Player)r.Player).Last(p => p.IsAlive && p != bot);
            var fallen = world.Root.AllComponents.OfType<Player>().Single(p => p.ID == lone.ID);
            fallen.ApplyDamage(fallen.Health);
            lone.EquipmentComponent.PickupConsumable(medkit);
            lone.EquipmentComponent.PickupConsumable(medkit);
            lone.ApplyDamage(lone.Health - lone.HealthPackConfig.m_healthRemainingTrigger);
            Assert.Equal(1u, lone.EquipmentComponent.ConsumableCharges);

            // btnConsumable, once the medkit's cooldown is over, spends the user's last one in each world.
            var button = Top<GameRoot, PlayerHUD>().btnConsumable;
            RunUntil(() => button.State == ActionButton.StateCooldown);
            RunUntil(() => button.State != ActionButton.StateCooldown);
            global::Start.Program.Tap("btnConsumable");
            Assert.Equal((0u, 0u), (player.EquipmentComponent.ConsumableCharges, copy.EquipmentComponent.ConsumableCharges));
        }
    }
}
