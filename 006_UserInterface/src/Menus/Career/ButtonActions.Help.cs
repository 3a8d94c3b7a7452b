using System;
using System.Collections.Generic;

namespace UserInterface.Menus.Career
{
    /// <summary>A menu's table of what its buttons do (the help menu fills it): the action of each button name.</summary>
    public partial class ButtonActions
    {
        private readonly Dictionary<string, Action<object>> actions = new Dictionary<string, Action<object>>();

        public void Add(string button, Action<object> action)
        {
            actions[button] = action;
        }
    }
}
