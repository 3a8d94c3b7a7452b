/*
 * Checks that deltaDNA logs only events tracked after Start, tagged with the user id set through
 * the generic tracking provider. Log lines are captured and filtered by their deltadna prefix.
 */
using System.Collections.Generic;
using System.Linq;
using Game.Components.Tracking;
using Ixtarex.DeltaDNA;
using Ixtarex.Engine;
using Xunit;

namespace Tests.Game
{
    [Collection("Tracking")] // one DDNA instance: tests that track events run one at a time
    public class TrackingTests
    {
        [Fact]
        public void DeltaDnaGetsTheTrackedEventsOnceStartedAndTheUserKnown()
        {
            using var output = new Output();
            var world = new World(null, false, false);
            var ddna = world.GlobalComponents.AddComponent<GameDDNAComponent>();
            // This event comes before Start, and no line is logged for it.
            GenericTrackingProvider.TrackEvent(new GenericTrackingEvent("before", null));
            ddna.Start("live");
            GenericTrackingProvider.SetUserId("fed_id:42");
            GenericTrackingProvider.TrackEvent(new GenericTrackingEvent("battleTracking", new Dictionary<string, object> { { "rank", 2 } }));

            // Starting with live leads to an environment key of 1.
            Assert.Equal(1, DDNA.Instance.Config.environmentKey);
            // Exactly one line, so the event tracked before Start was not logged later either.
            Assert.Equal(new[] { "[deltadna] event battleTracking {rank=2} for fed_id:42" }, output.Lines.Where(line => line.StartsWith("[deltadna]")));
            world.Dispose();
        }
    }
}
