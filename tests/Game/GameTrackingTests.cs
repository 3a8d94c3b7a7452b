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
    [Collection("Tracking")] // one DDNA recorder: tests that track events run one at a time
    public class GameTrackingTests : OnlineTest
    {
        [Fact]
        public async Task TheSignedInPlayersCheckpointsReachTheTrackingProviders()
        {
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
            for (int i = 0; i < 500 && auth.Session == null; i++)
            {
                world.Update(1.0 / 60);
                await Task.Delay(10);
            }
            world.Update(1.0 / 60);

            tracking.CharacterCreated();

            var recorded = DDNA.Instance.RecordedEvents.Last();
            Assert.Equal("tutorialUITracking", recorded.Name);
            Assert.Equal("CharacterCreated", recorded.Parameters["tutorialCheckpoint"]);
            Assert.Equal(auth.FedId.FormattedCredential, DDNA.Instance.UserId);
            world.Dispose();
            MainLoop.Quit();
        }
    }
}
