namespace Game
{
    /// <summary>Loads a file of the game by name for whoever asks (the daily-login manager's DailyLogin.json).</summary>
    public class CustomFileLoader
    {
        /// <summary>
        /// Reads the file from the game's data and hands its text to loaded, or an empty answer to failed when there is
        /// none. The answer comes on the application's next frame, as a download's would (the caller asks again from
        /// its failure handler before it marks the retry). userData is handed as null and not read.
        /// </summary>
        public void CreateRequestForFile(OnlineConnectionManager.OnlineEventCallback loaded,
            OnlineConnectionManager.OnlineEventCallback failed, object userData, string fileName)
        {
            string text = Ixtarex.Engine.AssetStream.ReadAllText(fileName);
            Ixtarex.Templates.HashManager.InvokeOnMainThread(() =>
            {
                if (text != null)
                    loaded(text);
                else
                    failed(string.Empty);
            });
        }
    }
}
