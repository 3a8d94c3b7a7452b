using Game;

namespace MinorAchievementNamespace
{
    /// <summary>
    /// The event arguments of the baseball sim's external events.
    /// </summary>
    public static class SimBaseball
    {
        public class PitchEventArgs : GameEventArgs
        {
            public enum Info
            {
                Walk,
                InningEnd
            }

            public Info info;
        }

        public class SimBallEventArgs : GameEventArgs
        {
            public object data;
        }
    }
}
