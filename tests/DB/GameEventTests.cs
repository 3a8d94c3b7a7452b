/*
 * Checks GameEventTrigger's listening and triggering against a GameEventManager. The first test
 * checks duplicate listens, which events reach which callbacks, the message fields, consecutive
 * event ids, and StopListeningToEvents. The second swaps in an InningsManager whose IsSystemAction
 * flag drops the BackMenu event while it is set, and then restores the previous manager.
 */
using System.Collections.Generic;
using Game;
using Xunit;

namespace Tests.DB
{
    public class GameEventTests
    {
        [Fact]
        public void ATriggeredEventReachesItsListenersUntilTheyStopListening()
        {
            var manager = new GameEventManager();
            var trigger = new GameEventTrigger(manager);
            var heard = new List<GameEventMessage>();
            GameEventCallback listener = heard.Add;
            trigger.ListenForEvent(GameEvent.PerkChange, listener);
            trigger.ListenForEvent(GameEvent.ShakeCamera, listener);
            trigger.ListenForEvent(GameEvent.PerkChange, listener); // a second listen of the same callback adds nothing

            trigger.TriggerAndBroadcast(GameEvent.PerkChange, (SharedObjectId)3);
            // No callback listens for ProfileReloaded, so only the two PerkChange broadcasts are
            // heard, each once despite the duplicate listen.
            trigger.TriggerEvent(GameEvent.ProfileReloaded, (SharedObjectId)3);
            trigger.TriggerAndBroadcast(GameEvent.PerkChange, (SharedObjectId)4);

            Assert.Equal(2, heard.Count);
            Assert.Equal("PerkChange", heard[0].gameEventType);
            Assert.Equal((SharedObjectId)3, heard[0].sender);
            Assert.IsType<StandardEventArgs.EmptyArg>(heard[0].args);
            // The two heard messages carry event ids one apart.
            Assert.Equal(heard[0].args.eventId + 1, heard[1].args.eventId);

            // Stopping removes the callback from every event it listened to, ShakeCamera included.
            trigger.StopListeningToEvents(listener);
            trigger.TriggerEvent(GameEvent.ShakeCamera, (SharedObjectId)3);
            Assert.Equal(2, heard.Count);
        }

        [Fact]
        public void MenuEventsAreDroppedWhileTheSystemActs()
        {
            var manager = new GameEventManager();
            var trigger = new GameEventTrigger(manager);
            var heard = new List<string>();
            trigger.ListenForEvent(GameEvent.BackMenu, m => heard.Add(m.gameEventType));
            trigger.ListenForEvent(GameEvent.BallInBatReady, m => heard.Add(m.gameEventType));
            var innings = ManagerLocator.Innings;
            // While IsSystemAction is set, BackMenu is dropped but BallInBatReady still arrives.
            // Once the flag is cleared, BackMenu is heard.
            ManagerLocator.Innings = new InningsManager { IsSystemAction = true };
            try
            {
                trigger.TriggerAndBroadcast(GameEvent.BackMenu, SharedObjectId.None);
                trigger.TriggerAndBroadcast(GameEvent.BallInBatReady, SharedObjectId.None);
                ManagerLocator.Innings.IsSystemAction = false;
                trigger.TriggerAndBroadcast(GameEvent.BackMenu, SharedObjectId.None);
            }
            finally
            {
                ManagerLocator.Innings = innings;
            }

            Assert.Equal(new[] { "BallInBatReady", "BackMenu" }, heard);
        }
    }
}
