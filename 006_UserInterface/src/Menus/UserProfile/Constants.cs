namespace UserInterface.Menus.UserProfile
{
    public static class Constants
    {
        public static class UserStats
        {
            /// <summary>The win percentage shows from one game on (no games, no percentage).</summary>
            public const int MIN_GAMES_TO_SHOW_PERCENTAGE = 1;
        }
    }
}
