using System;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Options
{
    /// <summary>The helpers the option menus call.</summary>
    public static class Utilities
    {
        /// <summary>Runs action once, after that many seconds of the UI ticker.</summary>
        public static void CallWithDelay(float seconds, Action<object> action)
        {
            new Timer(_ => action(null)).Start(seconds);
        }

        /// <summary>Writes a message for the player to the log.</summary>
        public static void Notepad(string message)
        {
            global::Ixtarex.Engine.Debug.Log(message);
        }

        /// <summary>Logs message as an error when condition fails.</summary>
        public static void Assert(bool condition, string message)
        {
            if (!condition)
                global::Ixtarex.Engine.Debug.LogError(message);
        }

        /// <summary>The game menus, as UserInterface.Utilities.GameMenu.</summary>
        public static class GameMenu
        {
            public static void ExtractWrapper(LoadingMenu loadingMenu)
            {
                UserInterface.Utilities.GameMenu.ExtractWrapper(loadingMenu);
            }
        }
    }
}
