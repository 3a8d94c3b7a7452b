namespace UserInterface.Menus.Quest
{
    public class ComposerBridge
    {
        /// <summary>Where the game session stands: just started (nothing fetched yet), or running.</summary>
        public enum Status
        {
            JUST_STARTED,
            RUNNING,
        }
    }
}
