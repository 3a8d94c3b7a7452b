using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using DBGame;
using Game;
using Ixtarex.Engine;
using TORBELIX.sim;
using Xunit;

namespace Tests.Arena
{
    /// <summary>Bots: the level's bots join the match and play by their behaviours (issue 12, job 3).</summary>
    public class BotTests : IDisposable
    {
        private World world;

        /// <summary>The battle level with a nav mesh (started before the match joins), its bots' config (values), the
        /// bot manager and a start area 40 wide; the nav mesh gets one tile over the start area.</summary>
        private void Load(string config, string manager = "")
        {
            world = ArenaLevel.Load(
                new[] { "Global Components: Ixtarex.Recast.NavMeshComponent(UseTiles=true), Ixtarex.Recast.NavQueryComponent, TORBELIX.sim.Interactables.InteractableManagerComponent" },
                new[]
                {
                    "Global Components: Game.Components.Sim.LevelConfigComponent(" + config + "; LevelMapBounds={MinEdge={X=-20; Z=-20}; MaxEdge={X=20; Y=10; Z=20}}), TORBELIX.sim.BotManagerComponent(" + manager + ")",
                    "StartArea/All: Ixtarex.Engine.PhysX.BoxColliderComponent(IsTrigger=true; Size={X=40; Y=20; Z=40})",
                    "StartArea/Map:",
                    "StartArea: TORBELIX.sim.StartArea(All=All)",
                });
            world.GetGlobalComponent<Ixtarex.Recast.NavMeshComponent>().AddTile(
                new[] { new Vector3(-20, 0, -20), new Vector3(20, 0, -20), new Vector3(20, 0, 20), new Vector3(-20, 0, 20) }, new[] { new[] { 0, 1, 2, 3 } }, new[] { 1 });
        }

        public void Dispose()
        {
            // The match's players end with the level, before the scene's components.
            foreach (var player in world.Root.AllComponents.OfType<Player>().ToList())
                player.GameObject.Destroy();
            world.Dispose();
        }

        /// <summary>A human joined as the server joins one (among the real players), and the match started.</summary>
        private Player StartWithHuman(Vector3 at)
        {
            var human = ArenaLevel.AddPlayer(world, "A", at, world.GetGlobalComponent<PlayerManagerComponent>().RealPlayersContainer);
            var session = world.GetGlobalComponent<GameplaySessionComponent>();
            session.JoiningSeconds = 0.5f;
            session.SpawnSeconds = 0.5f;
            while (session.GamePhase != GameplaySessionComponent.GameSessionPhase.Started)
                world.Update(0.05);
            return human;
        }

        [Fact]
        public void TheLevelsKillerBotJoinsTakesThePistolAndShootsTheHumanDead()
        {
            Load("Killer=1");
            var manager = world.GetGlobalComponent<PlayerManagerComponent>();
            var bot = world.Root.AllComponents.OfType<BotPlayerController>().Single();
            var botPlayer = bot.GameObject.GetComponent<Player>();
            var human = StartWithHuman(new Vector3(5, 0, 0));
            Assert.Equal((AIBehaviours.Killer, true, true), (bot.botBehaviourType, botPlayer.Autoplay, manager.PlayerRecords[botPlayer.ID].IsBot));
            Assert.Equal(1, manager.HumanPlayersCount);
            var deaths = new List<IControllable>();
            human.Died += (p, source) => deaths.Add(source?.Instigator);
            human.BetaHackSpawnPlayer(new Vector2(5, 0), false);
            botPlayer.BetaHackSpawnPlayer(new Vector2(-10, 0), false);
            var pistol = world.Root.AddGameObject(null, "Pistol");
            pistol.WorldPosition = new Vector3(-5, 0, 0);
            pistol.AddComponent<TORBELIX.sim.Interactables.WeaponPickupComponent>().WeaponID = (DBGame.Weapon.ID)2;

            // The bot's planner times its choices on the wall clock: the match runs in real time. It waits for its
            // pickup delay, goes for the pistol (range 12, 20 a shot), then after the human, 10 away, and shoots.
            var clock = Stopwatch.StartNew();
            while (human.IsAlive && clock.Elapsed.TotalSeconds < 20)
            {
                world.Update(0.05);
                Thread.Sleep(50);
            }
            Assert.True(pistol.Destroyed);
            Assert.Equal((DBGame.Weapon.ID)2, botPlayer.EquipmentComponent.EquippedWeaponID);
            Assert.Equal(new IControllable[] { botPlayer }, deaths);
        }

        [Fact]
        public void BotsPlayTheirBeginnerBehaviourInTheGraceTimeThenTwoOfThemBecomeLevelKillers()
        {
            // Three Noob bots, Achievers as beginners; 3 s of grace from the start, balanced each second.
            Load("Noob=3; AchieverBeginner=3; BeginnerGracePeriodCountInSeconds=3; ApplyNumMatchesMultiplier=false", "BotBalancingDelay=1");
            var bots = world.Root.AllComponents.OfType<BotPlayerController>().ToList();
            var session = world.GetGlobalComponent<GameplaySessionComponent>();
            StartWithHuman(new Vector3(15, 0, 15));

            while (session.PhaseTimer < 1.5f)
                world.Update(0.05);
            Assert.All(bots, b => Assert.Equal(AIBehaviours.Achiever, b.botBehaviourType));

            // Past the grace time they play as Noobs, and with a human in the match at least 2 (the level's minimum) hunt.
            while (session.PhaseTimer < 5f)
                world.Update(0.05);
            Assert.Equal(new[] { AIBehaviours.Noob, AIBehaviours.TORBELIX_BEHAVIOUR_LEVEL_KILLER, AIBehaviours.TORBELIX_BEHAVIOUR_LEVEL_KILLER },
                bots.Select(b => b.botBehaviourType).OrderBy(t => t));
        }
    }
}
