namespace DB
{
    // The home-run game over reads the database by name and its trophies from it.
    public partial class Database
    {
        public const string NAME = "Database";

        public UserInterface.Menus.HRGameOver.TrophyDataController TrophyDataController { get; } = new UserInterface.Menus.HRGameOver.TrophyDataController();
    }
}
