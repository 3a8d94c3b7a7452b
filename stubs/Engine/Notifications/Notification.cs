// Stand-in: a notification the device delivers to the app (local, scheduled by the app, or remote),
// with its title and its payload (UserData, JSON text).
namespace Ixtarex.Engine.Notifications
{
    public class Notification
    {
        public Notification(NotificationType type, string title, bool wasAppLaunchedFromNotification, bool wasInBackground, string userData)
        {
            Type = type;
            Title = title;
            WasAppLaunchedFromNotification = wasAppLaunchedFromNotification;
            WasInBackground = wasInBackground;
            UserData = userData;
        }

        public NotificationType Type { get; }
        public string Title { get; }
        public bool WasAppLaunchedFromNotification { get; }
        public bool WasInBackground { get; }
        public string UserData { get; }
    }
}

namespace Ixtarex.Engine
{
    public enum NotificationType
    {
        Local,
        Remote,
    }
}
