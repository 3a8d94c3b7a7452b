namespace UserInterface.Menus.Training
{
    /// <summary>The training menu's analytics: what was trained for which athlete, written to the log.</summary>
    public class TrainingAnalytics
    {
        public void Training(string athlete, string what)
        {
            global::Ixtarex.Engine.Debug.Log("Training: " + athlete + " " + what);
        }

        public void TrainingDetail(string athlete, int points, string what)
        {
            global::Ixtarex.Engine.Debug.Log("Training: " + athlete + " " + what + " " + points);
        }
    }
}
