namespace UserInterface.Menus.HRGameOver
{
    partial class HRGameOverMenu
    {
        public object OnLeagueUpComplete { get; set; }

        public object OnReturnToAchievements { get; set; }
    }
}
