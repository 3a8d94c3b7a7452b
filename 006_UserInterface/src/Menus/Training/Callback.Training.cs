using System;
using UserInterface.Menus.Training;

namespace UserInterface.Menus
{
    public static partial class Callback
    {
        /// <summary>A callback the training menu runs after what it is doing (it joins the menu's command queue).</summary>
        public static void Add(Action callback)
        {
            CommandManager.AddCommand(callback);
        }
    }
}
