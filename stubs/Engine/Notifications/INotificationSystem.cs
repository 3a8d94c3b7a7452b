// Stand-in: the device's notification system as the engine sees it.
using System;

namespace Ixtarex.Engine.Notifications
{
    public interface INotificationSystem
    {
        event Action<Notification> NotificationReceived;

        void ScheduleLocalNotification(ScheduledNotification notification);

        void CancelLocalNotification(string id);

        void CancelAllLocalNotifications();
    }

    /// <summary>A local notification the app asked the device to show at FireDate.</summary>
    public class ScheduledNotification
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string Sound { get; set; }
        public DateTime FireDate { get; set; }
        public string UserData { get; set; }
    }
}
