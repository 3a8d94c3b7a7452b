/*
 * Checks what the tracking components send in two setups. The first assembles a UI-mode world by
 * hand with authentication, synchronisation, client, tracking and DDNA components. It waits for
 * the federation session, then reports a tutorial checkpoint and reads the logged DDNA line. The
 * second loads the arena level, starts a match, raises round-result and spectator-follow events,
 * and decodes the server events the tracking component recorded.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Game;
using Game.Components.Tracking;
using Ixtarex.DeltaDNA;
using Ixtarex.Engine;
using Tests.Arena;
using Tests.Online;
using UserInterface.BridgeTypes;
using Xunit;

namespace Tests.Game
{
    [Collection("Tracking")] // one DDNA instance: tests that track events run one at a time
    public class GameTrackingTests : OnlineTest
    {
        [Fact]
        public async Task TheSignedInPlayersCheckpointsReachTheTrackingProviders()
        {
            // Output captures console lines, and the using disposes it at the end of the test.
            using var output = new Output();
            // The main loop is started in UI mode before the world is created; the test quits it
            // at its end.
            MainLoop.Start(MainLoop.ModeType.UI, new string[0], false);
            var world = new World(GameApplication.Instance, false, false);
            var g = world.GlobalComponents;
            var auth = g.AddComponent<AuthenticationComponent>();
            auth.Federation = Federation;
            g.AddComponent<SynchronizationComponent>();
            g.AddComponent<ClientComponent>();
            var tracking = g.AddComponent<GameTrackingComponent>();
            var ddna = g.AddComponent<GameDDNAComponent>();
            ddna.Start("live");
            // The federation answers asynchronously, so the world is polled up to 500 times, 10 ms
            // apart, until a session exists.
            for (int i = 0; i < 500 && auth.Session == null; i++)
            {
                world.Update(1.0 / 60);
                await Task.Delay(10);
            }
            // One more frame runs after the session appears, before the checkpoint is sent.
            world.Update(1.0 / 60);

            tracking.CharacterCreated();

            // DDNA's user id must be the signed-in player's formatted federation credential.
            Assert.Equal(auth.FedId.FormattedCredential, DDNA.Instance.UserId);
            // Only the newest line with the "[deltadna]" prefix is compared, so earlier DDNA
            // output does not matter.
            Assert.Equal("[deltadna] event tutorialUITracking {tutorialCheckpoint=CharacterCreated} for " + DDNA.Instance.UserId, output.Lines.Last(line => line.StartsWith("[deltadna]")));
            world.Dispose();
            MainLoop.Quit();
        }

        /// <summary>The server's round tracking, once the match has started: a player's round result and a spectator's follow.</summary>
        [Fact]
        public void TheServerTracksARoundsEarnedCurrenciesAndAFollowedCombatantsGroundPosition()
        {
            var world = ArenaLevel.Load();
            // Started with the match's session in place, so that it tracks the session's rounds.
            var tracking = world.Root.AddGameObject(null, "tracking").AddComponent<GameTrackingComponent>();
            world.Update(0.05);
            var a = ArenaLevel.AddPlayer(world, "A");
            var b = ArenaLevel.AddPlayer(world, "B");
            ArenaLevel.StartMatch(world);
            // Player B stands at (4, 1, 7); the follow event below reports this position without
            // its height.
            b.GameObject.WorldPosition = new Vector3(4, 1, 7);
            // Events recorded while loading and starting the match are cleared, so only the two
            // raised events' records remain.
            tracking.ServerEventsSent.Clear();

            // Two rewards are raised, but only the soft currency 3 one is checked below.
            var rewards = new List<MatchReward> { new MatchReward(MatchRewardType.SoftCurrency3, 30), new MatchReward(MatchRewardType.HardCurrency3, 2) };
            world.RaiseEvent(GameTrackingComponent.RoundResultsEvent, new GameTrackingComponent.RoundResults(a.ID, null, 1, rewards, null));
            world.RaiseEvent(GameTrackingComponent.ghostFollowedPlayerEvent, new GameTrackingComponent.GhostFollowedPlayerArgs(b, a.ID));

            // Each recorded event is decoded into values keyed by field name, for lookup by key.
            var sent = tracking.ServerEventsSent.Select(e => (e.Id, Values: TrackingComponent.Values(e.Data))).ToList();
            // Single requires exactly one battle-earned currency event for soft currency 3.
            var soft3 = sent.Single(e => e.Id == (uint)GameTrackingComponent.ServerEvents.GS_CURRENCY_EARNED_BATTLE && (GameTrackingComponent.ServerCurrency)e.Values["currency_type"] == GameTrackingComponent.ServerCurrency.SOFT_CURRENCY_3);
            Assert.Equal(30, soft3.Values["currency_earned"]);
            var follow = sent.Single(e => e.Id == (uint)GameTrackingComponent.ServerEvents.GS_SPECTATOR_FOLLOWS_COMBATANT).Values;
            // From (4, 1, 7) the follow keeps x 4 and takes z 7 as location_y, dropping the height
            // 1.
            Assert.Equal((4f, 7f), ((float)follow["location_x"], (float)follow["location_y"]));
            ArenaLevel.Unload(world);
        }
    }
}
