namespace UserInterface.Menus.HRGameOver
{
    partial class Ranking
    {
        public void Back()
        {
        }
    }
}
