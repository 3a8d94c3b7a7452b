/*
 * Sends a fake local notification through NativeNotificationSystem to test the
 * received-notification path. It is marked as having launched the app, and its payload holds only
 * a "type" field.
 */
using Ixtarex.Engine;
using Ixtarex.Engine.Notifications;

namespace Game
{
    public class GameNotificationDebugComponent : Component
    {
        public void SimulateNotificationReceived()
        {
            string title = "This is a simulated launch notification.";
            var type = NotificationType.Local;
            bool wAppLaunch = true;
            bool wInBackground = false;

            // HandleMessage goes past the type lookup only if this type maps to a rule set master
            // key.
            var jsonData = "{ \"type\":\"Test notification for the game of champions\" }";

            // Simulate a notification request being sent
            var notif = new Ixtarex.Engine.Notifications.Notification(type, title, wAppLaunch, wInBackground, jsonData);
            NativeNotificationSystem.SimulateNotificationReceived(notif);
        }
    }
}
