/*
 * Checks that a notification queue object shows its notifications one at a time through the
 * level's game bridge and then removes itself. The test drives time with fixed 0.1 s world updates
 * and records each message the bridge is asked to show.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBGame;
using NotificationType = DBGame.NotificationType;
using Ixtarex.Engine;
using TORBELIX.sim.Interactables;
using UserInterface;
using UserInterface.BridgeTypes;
using Xunit;

namespace Tests.Arena
{
    /// <summary>Pickups, chests and the notification queue.</summary>
    public class InteractablesTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own loaded arena, and
        /// Dispose unloads it.
        /// </summary>
        private readonly World world = ArenaLevel.Load();

        public void Dispose()
        {
            ArenaLevel.Unload(world);
        }

        [Fact]
        public void NotificationQueueShowsEachNotificationForItsDurationThenGoes()
        {
            var shown = new List<MessageData>();
            world.LevelComponents.GetComponent<GameBridgeComponent>().AddCallToActionMessageRequested += shown.Add;
            var go = world.Root.AddGameObject(null, "Queue");
            var queue = go.AddComponent<NotificationQueueComponent>();
            queue.Notifications = new List<NotificationType> { NotificationType.HazardAreaIntroMessage1, NotificationType.ChestFtue };

            // The first notification appears on the very first tick, with no delay.
            world.Update(0.1);
            Assert.Equal(new[] { "HUD.HazardAreaIntroMessage1" }, shown.Select(m => m.Config.m_text));

            // The first stays for its 2000 ms before the second shows.
            for (int i = 0; i < 18; i++)
                world.Update(0.1);
            // After 1.9 s (19 ticks) the first notification is still the only one shown.
            Assert.Single(shown);
            world.Update(0.1);
            world.Update(0.1);
            Assert.Equal(NotificationType.ChestFtue, shown[1].Config.m_name);

            // With the list used up the queue removes its object.
            world.Update(0.1);
            // The object is already gone one tick after the last notification appears.
            Assert.Null(world.Root.GetChildByName("Queue"));
        }
    }
}
