/*
 * Offers GameProgress on a static Instance and a static ProgressState carrying a Start value. Both
 * statics start null, so both must be assigned before use.
 */
namespace UserInterface.Menus.Shared.Floats
{
    public class AnalyticsTracker
    {
        public void GameProgress(object start)
        {
        }

        public static AnalyticsTracker Instance { get; set; }

        public static AnalyticsTracker.ProgressStateType ProgressState { get; set; }

        public class ProgressStateType
        {
            public object Start { get; set; }
        }
    }
}
