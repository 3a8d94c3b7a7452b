using System.Collections.Generic;
using Game.Components.Tracking;
using Ixtarex.DeltaDNA;
using Ixtarex.Engine;
using Xunit;

namespace Tests.Game
{
    [Collection("Tracking")] // one DDNA recorder: tests that track events run one at a time
    public class TrackingTests
    {
        [Fact]
        public void DeltaDnaGetsTheTrackedEventsOnceStartedAndTheUserKnown()
        {
            var world = new World(null, false, false);
            var ddna = world.GlobalComponents.AddComponent<GameDDNAComponent>();
            GenericTrackingProvider.TrackEvent(new GenericTrackingEvent("before", null));
            ddna.Start("live");
            GenericTrackingProvider.SetUserId("fed_id:42");
            GenericTrackingProvider.TrackEvent(new GenericTrackingEvent("battleTracking", new Dictionary<string, object> { { "rank", 2 } }));

            Assert.Equal(1, DDNA.Instance.Config.environmentKey);
            var recorded = Assert.Single(DDNA.Instance.RecordedEvents);
            Assert.Equal("battleTracking", recorded.Name);
            Assert.Equal(2, recorded.Parameters["rank"]);
            world.Dispose();
        }
    }
}
