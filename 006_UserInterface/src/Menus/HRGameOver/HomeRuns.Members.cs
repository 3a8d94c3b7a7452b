namespace UserInterface.Menus.HRGameOver
{
    partial class HomeRuns
    {
        public void Back()
        {
        }
    }
}
