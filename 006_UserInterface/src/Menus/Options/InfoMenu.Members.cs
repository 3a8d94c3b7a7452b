using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Options
{
    partial class InfoMenu
    {
        public void AddSection(GameInfo _gameInfo, string value1)
        {
        }

        public MovieClip FindChild<T>(string value0)
        {
            return default;
        }

        public void HandleNavigation(bool value0)
        {
        }
    }
}
