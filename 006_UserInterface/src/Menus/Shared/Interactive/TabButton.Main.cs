using System;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Interactive
{
    partial class TabButton
    {
        /// <summary>The clip's tap in the one-argument form the main menu's team tabs subscribe with: the handler gets
        /// this button; removing the same method unsubscribes it.</summary>
        public new event Action<object> TouchTap
        {
            add { AddTapListener(value, (sender, e) => value(this)); }
            remove { RemoveTapListener(value); }
        }
    }
}
