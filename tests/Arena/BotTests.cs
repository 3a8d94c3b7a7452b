using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using DBGame;
using Game;
using Game.Components.Sim;
using Ixtarex.Engine;
using TORBELIX.sim;
using TORBELIX.sim.Interactables;
using Xunit;

namespace Tests.Arena
{
    /// <summary>Bots: the level's bots join the match and play by their behaviours.</summary>
    public class BotTests : IDisposable
    {
        private World world;

        public void Dispose()
        {
            // The match's players end with the level, before the scene's components.
            foreach (var player in world.Root.AllComponents.OfType<Player>().ToList())
                player.GameObject.Destroy();
            ArenaLevel.Unload(world);
        }

        /// <summary>A human joined as the server joins one, and the match started.</summary>
        private Player StartWithHuman()
        {
            var human = ArenaLevel.AddPlayer(world, "A");
            ArenaLevel.StartMatch(world);
            return human;
        }

        [Fact]
        public void TheLevelsKillerBotJoinsTakesAWeaponOfTheLevelAndShootsTheHumanDead()
        {
            world = ArenaLevel.Load(config => config.Killer = 1);
            var manager = world.GetGlobalComponent<PlayerManagerComponent>();
            var bot = world.Root.AllComponents.OfType<BotPlayerController>().Single();
            var botPlayer = bot.GameObject.GetComponent<Player>();
            var human = StartWithHuman();
            Assert.Equal((AIBehaviours.Killer, true, true), (bot.botBehaviourType, botPlayer.Autoplay, manager.PlayerRecords[botPlayer.ID].IsBot));
            Assert.Equal(1, manager.HumanPlayersCount);
            var deaths = new List<IControllable>();
            human.Died += (p, source) => deaths.Add(source?.Instigator);
            // The bot 4 from the level's pistol (at -8, 4), the human 14 from the bot.
            var weapons = world.Root.AllComponents.OfType<WeaponPickupComponent>().ToList();
            var pistol = weapons.Single(w => w.WorldPosition.Sizzle.XZ == new Vector2(-8, 4));
            human.BetaHackSpawnPlayer(new Vector2(2, 4), false);
            botPlayer.BetaHackSpawnPlayer(new Vector2(-12, 4), false);

            // The bot's planner times its choices on the wall clock: the match runs in real time. It waits for its
            // pickup delay, goes for the nearest of the level's weapons, then after the human and shoots.
            var clock = Stopwatch.StartNew();
            while (human.IsAlive && clock.Elapsed.TotalSeconds < 30)
            {
                world.Update(0.05);
                Thread.Sleep(50);
            }
            var taken = Assert.Single(weapons, w => w.GameObject.Destroyed);
            Assert.Same(pistol, taken);
            Assert.Equal(taken.WeaponID, botPlayer.EquipmentComponent.EquippedWeaponID);
            Assert.Equal(new IControllable[] { botPlayer }, deaths);
        }

        [Fact]
        public void BotsPlayTheirBeginnerBehaviourInTheGraceTimeThenTwoOfThemBecomeLevelKillers()
        {
            // Three Noob bots, Achievers as beginners; the level's grace time (60 s for each of the 3 first matches),
            // balanced each second.
            world = ArenaLevel.Load(config => { config.Noob = 3; config.AchieverBeginner = 3; });
            world.GetGlobalComponent<BotManagerComponent>().BotBalancingDelay = 1;
            var bots = world.Root.AllComponents.OfType<BotPlayerController>().ToList();
            var session = StartWithHuman().World.GetGlobalComponent<GameplaySessionComponent>();

            for (int i = 0; i < 120; i++)
                world.Update(0.05);
            Assert.All(bots, b => Assert.Equal(AIBehaviours.Achiever, b.botBehaviourType));

            // Past the grace time they play as Noobs, and with a human in the match at least 2 (the level's minimum) hunt.
            session.SkipTime(180);
            for (int i = 0; i < 30; i++)
                world.Update(0.05);
            Assert.Equal(new[] { AIBehaviours.Noob, AIBehaviours.TORBELIX_BEHAVIOUR_LEVEL_KILLER, AIBehaviours.TORBELIX_BEHAVIOUR_LEVEL_KILLER },
                bots.Select(b => b.botBehaviourType).OrderBy(t => t));
        }
    }
}
