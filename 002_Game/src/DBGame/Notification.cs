namespace DBGame
{
    /// <summary>How the HUD shows a notification: its text (a LocId key), duration in milliseconds and priority.</summary>
    public class Notification
    {
        /// <summary>The row's index in m_notifications; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public NotificationType m_name;
        public string m_text;
        public uint m_duration;
        public int m_priority;
    }
}
