/*
 * Gives the partial MenuQuitButton a hide call and an Action<object> callback.
 */
using System;

namespace UserInterface.Menus.Main
{
    partial class MenuQuitButton
    {
        public void Hide()
        {
        }

        public Action<object> Callback { get; set; }
    }
}
