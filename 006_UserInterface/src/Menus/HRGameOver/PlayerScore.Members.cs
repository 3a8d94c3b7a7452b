namespace UserInterface.Menus.HRGameOver
{
    partial class PlayerScore
    {
        public void Hide()
        {
        }
    }
}
