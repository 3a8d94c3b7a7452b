namespace UserInterface.Menus.Shared.Floats
{
    public class LoadingScreenMenu
    {
        /// <summary>Closes the loading screen (none is drawn here).</summary>
        public void KillScreen()
        {
        }
    }
}
