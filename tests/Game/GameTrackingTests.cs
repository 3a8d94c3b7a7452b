/*
 * Signs a player in through the federation and checks that a tracked checkpoint reaches deltaDNA
 * under that player's id. The test starts the main loop in UI mode and adds authentication,
 * synchronization, client, tracking and deltaDNA components to the world's globals. It then pumps
 * frames until a session exists and checks the log line the checkpoint writes.
 */
using System.Linq;
using System.Threading.Tasks;
using Game;
using Game.Components.Tracking;
using Ixtarex.DeltaDNA;
using Ixtarex.Engine;
using Tests.Online;
using Xunit;

namespace Tests.Game
{
    [Collection("Tracking")] // one DDNA instance: tests that track events run one at a time
    public class GameTrackingTests : OnlineTest
    {
        [Fact]
        public async Task TheSignedInPlayersCheckpointsReachTheTrackingProviders()
        {
            using var output = new Output();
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
            // Pumps up to 500 frames, 10 ms apart, until authentication yields a session.
            for (int i = 0; i < 500 && auth.Session == null; i++)
            {
                world.Update(1.0 / 60);
                await Task.Delay(10);
            }
            // One more frame after sign-in, before any event is tracked.
            world.Update(1.0 / 60);

            tracking.CharacterCreated();

            // The deltaDNA user id is the signed-in player's formatted fed id.
            Assert.Equal(auth.FedId.FormattedCredential, DDNA.Instance.UserId);
            Assert.Equal("[deltadna] event tutorialUITracking {tutorialCheckpoint=CharacterCreated} for " + DDNA.Instance.UserId, output.Lines.Last(line => line.StartsWith("[deltadna]")));
            world.Dispose();
            MainLoop.Quit();
        }
    }
}
