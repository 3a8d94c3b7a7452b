using System;
using System.Collections.Generic;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Interactive
{
    partial class TabButton
    {
        private readonly Dictionary<Action<object>, TouchEventHandler> tapHandlers = new Dictionary<Action<object>, TouchEventHandler>();

        /// <summary>The clip's tap in the one-argument form the main menu's team tabs subscribe with: the handler gets
        /// this button; removing the same method unsubscribes it.</summary>
        public new event Action<object> TouchTap
        {
            add
            {
                TouchEventHandler handler = (sender, e) => value(this);
                tapHandlers[value] = handler;
                base.TouchTap += handler;
            }
            remove
            {
                if (tapHandlers.Remove(value, out TouchEventHandler handler))
                    base.TouchTap -= handler;
            }
        }
    }
}
