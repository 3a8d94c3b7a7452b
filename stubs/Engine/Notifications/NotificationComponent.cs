// Stand-in: the engine's notification component: it gives the app the device's notification
// system and its scheduler, tells it each notification the device delivers (OnNotificationReceived)
// and registers the device for remote notifications.
using System.Threading;
using System.Threading.Tasks;

namespace Ixtarex.Engine.Notifications
{
    public class NotificationComponent : Component
    {
        public class BadgeCounter
        {
            /// <summary>The number the app's icon shows.</summary>
            public int Count { get; private set; }

            /// <summary>Counts one more notification, or clears the count.</summary>
            public void UpdateBadgeCount(bool clear)
            {
                Count = clear ? 0 : Count + 1;
            }
        }

        public INotificationSystem System { get; } = NativeNotificationSystem.Instance;

        public virtual IScheduler Scheduler { get { return null; } }

        public virtual bool Verbose { get; set; }

        public string SoundName { get; set; }

        /// <summary>Set once the app's schedules can be made.</summary>
        public bool ReadyToSchedule { get; set; }

        public BadgeCounter Badges { get; } = new BadgeCounter();

        public bool IsEndPointRegistered { get; private set; }

        public override void OnStart()
        {
            base.OnStart();
            System.NotificationReceived += OnNotificationReceived;
        }

        public override void OnStop()
        {
            base.OnStop();
            System.NotificationReceived -= OnNotificationReceived;
        }

        protected virtual void OnNotificationReceived(Notification notification)
        {
        }

        public Task RegisterForRemoteNotificationsAsync(CancellationToken ct)
        {
            IsEndPointRegistered = NativeNotificationSystem.Instance.RegisterForRemoteNotifications() != null;
            return Task.CompletedTask;
        }
    }
}
