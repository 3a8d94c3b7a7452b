namespace UserInterface.Menus.HRGameOver
{
    public partial class UIController
    {
        /// <summary>A white flash, then the main menu.</summary>
        public void WhiteFlashMainMenu()
        {
            WhiteFlash(() => MenuManager.ChangeMenuTo(typeof(Main.MainMenu)));
        }
    }
}
