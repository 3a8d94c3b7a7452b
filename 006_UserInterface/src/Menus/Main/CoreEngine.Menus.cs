using System;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Main
{
    /// <summary>The menus the main menu hands on to (World.CoreEngine): the menu to show next and the one it came
    /// from.</summary>
    public partial class CoreEngine
    {
        public object ActiveMenu { get; set; }

        public Type PreviousMenu { get; set; }

        /// <summary>Shows ActiveMenu: it becomes the menu loaded.</summary>
        public void LoadMenu()
        {
            LoadedMenu = ActiveMenu;
        }

        public object LoadedMenu { get; private set; }

        /// <summary>Changes to menu (and its companion, if any), loading it at once.</summary>
        public void ChangeMenu(object menu, object companion, bool value2 = false, bool value3 = false)
        {
            ActiveMenu = menu;
            LoadMenu();
        }

        /// <summary>Runs action after delay milliseconds.</summary>
        public void Delay(Action action, int delay)
        {
            Ixtarex.Casper.Utility.ProgressTimer.Start((uint)delay, (timer, param) => action());
        }

        /// <summary>What the player's yes to a newer version does: nothing here (no store to send them to).</summary>
        public void CallbackOnUpgradeNewer()
        {
        }
    }
}
