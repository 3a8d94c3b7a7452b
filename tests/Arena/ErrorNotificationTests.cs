using System;
using System.Collections.Generic;
using System.Reflection;
using Ixtarex.Engine;
using TORBELIX;
using UserInterface;
using UserInterface.BridgeTypes;
using Xunit;

namespace Tests.Arena
{
    /// <summary>Fatal errors wait for a screen that shows popups, then show one at a time, each until it is
    /// confirmed (the lost connection's popup and restart: ClientServerTests).</summary>
    public class ErrorNotificationTests : IDisposable
    {
        private readonly World world = new World(null, false, false);

        public void Dispose()
        {
            world.Dispose();
        }

        [Fact]
        public void ErrorsWaitForAPopupScreenThenShowOneAtATimeInTurnEachUntilConfirmed()
        {
            // A new process's error queue (the queue is the process's).
            foreach (var (name, value) in new (string, object)[] { ("_queuedMessages", null), ("_waitingForConfirmation", false), ("_requireRestart", false) })
                typeof(ErrorNotificationComponent).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);
            world.GlobalComponents.AddComponent<ErrorNotificationComponent>();
            world.Update(0.1);
            var bridge = world.LevelComponents.GetComponent<SharedBridgeComponent>();
            ErrorNotificationComponent.ShowErrorMessageBox(world, ErrorNotificationComponent.Error.UserBanned, true);
            world.Update(0.1);

            // Once a screen shows popups: the ban, with its own message; the next error waits for its confirmation.
            var popups = new List<NotificationPopupData>();
            bridge.ShowPopupRequested += (type, data) => popups.Add((NotificationPopupData)data);
            ErrorNotificationComponent.ShowErrorMessageBox(world, ErrorNotificationComponent.Error.UpgradeRequired, true);
            world.Update(0.1);
            world.Update(0.1);
            Assert.Equal(new[] { global::Strings.Global.ErrorMessageBanned }, popups.ConvertAll(p => p.message));
            bridge.ConfirmNotificationPopup("Error", popups[0]);
            world.Update(0.1);
            bridge.ConfirmNotificationPopup("Error", popups[0]);
            world.Update(0.1);
            Assert.Equal(new[] { global::Strings.Global.ErrorMessageBanned, global::Strings.Global.ErrorMessageUpdateRequired }, popups.ConvertAll(p => p.message));

            // All confirmed, the queue is done: a later error is shown at once, with the general message.
            bridge.ConfirmNotificationPopup("Error", popups[1]);
            world.Update(0.1);
            ErrorNotificationComponent.ShowErrorMessageBox(world, ErrorNotificationComponent.Error.DisconnectedFromServer, true);
            world.Update(0.1);
            Assert.Equal(global::Strings.Global.ErrorMessage, popups[2].message);
        }
    }
}
