namespace UserInterface.Menus.HRGameOver
{
    partial class OpponentScore
    {
        public void Hide()
        {
        }
    }
}
