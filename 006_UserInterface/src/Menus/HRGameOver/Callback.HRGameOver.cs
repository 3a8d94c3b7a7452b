namespace UserInterface.Menus
{
    public static partial class Callback
    {
        /// <summary>The home-run results' messages (sent through the Mediator).</summary>
        public static class GameOver
        {
            public const string OPEN_HR_RESULTS_MENU = "openHRResultsMenu";
        }
    }
}
