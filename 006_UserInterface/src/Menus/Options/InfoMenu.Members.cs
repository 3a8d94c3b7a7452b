namespace UserInterface.Menus.Options
{
    partial class InfoMenu
    {
        public void AddSection(GameInfo _gameInfo, string value1)
        {
        }

        public void HandleNavigation(bool value0)
        {
        }
    }
}
