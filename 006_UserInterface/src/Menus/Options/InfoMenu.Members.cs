using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Options
{
    partial class InfoMenu
    {
        /// <summary>The menu's child of that name, as the type the menu keeps it under.</summary>
        public T FindChild<T>(string name) where T : DisplayObject
        {
            return GetChildByName(name) as T;
        }

        public void HandleNavigation(bool value0)
        {
        }
    }
}
