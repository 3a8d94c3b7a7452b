namespace UserInterface.Menus.Shared.Floats
{
    public class AnalyticsTracker
    {
        public void GameProgress(object start)
        {
        }

        public static AnalyticsTracker Instance { get; set; }

        public static object ProgressState { get; set; }
    }
}
