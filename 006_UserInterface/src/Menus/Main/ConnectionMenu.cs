namespace UserInterface.Menus.Main
{
    public class ConnectionMenu
    {
        /// <summary>The connection screen (showing: whether it opens at once).</summary>
        public ConnectionMenu(bool showing)
        {
        }
    }
}
