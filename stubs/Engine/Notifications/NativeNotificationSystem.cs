// Stand-in: the device's notification center. It keeps the local notifications scheduled (a later
// one with the same id replaces the earlier) and shows none; a notification that the device
// delivers is simulated through SimulateNotificationReceived. Remote registration keeps a token.
using System;
using System.Collections.Generic;
using Ixtarex.Engine.Notifications;

namespace Ixtarex.Engine
{
    public class NativeNotificationSystem : INotificationSystem
    {
        public static NativeNotificationSystem Instance { get; } = new NativeNotificationSystem();

        readonly Dictionary<string, ScheduledNotification> scheduled = new Dictionary<string, ScheduledNotification>();

        public event Action<Notifications.Notification> NotificationReceived;

        public IReadOnlyCollection<ScheduledNotification> Scheduled
        {
            get { return scheduled.Values; }
        }

        /// <summary>The token the device got when the app registered for remote notifications; null before.</summary>
        string remoteToken;

        public void ScheduleLocalNotification(ScheduledNotification notification)
        {
            scheduled[notification.Id] = notification;
        }

        public void CancelLocalNotification(string id)
        {
            scheduled.Remove(id);
        }

        public void CancelAllLocalNotifications()
        {
            scheduled.Clear();
        }

        public string RegisterForRemoteNotifications()
        {
            return remoteToken ??= Guid.NewGuid().ToString("N");
        }

        /// <summary>Delivers the notification to the app as the device would.</summary>
        public static void SimulateNotificationReceived(Notifications.Notification notification)
        {
            Instance.NotificationReceived?.Invoke(notification);
        }
    }
}
