namespace UserInterface.Menus.HRGameOver
{
    partial class HRGameOverMenu
    {
        public void Invalidate(InvalidationFlag rESET_FU_LOADER)
        {
        }

        public object OnLeagueUpComplete { get; set; }

        public object OnReturnToAchievements { get; set; }
    }
}
