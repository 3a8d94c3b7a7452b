/*
 * Gives the partial MenuHomeButton a hide call, an Action<object> callback and a Type callback
 * parameter.
 */
using System;

namespace UserInterface.Menus.Main
{
    partial class MenuHomeButton
    {
        public void Hide()
        {
        }

        public Action<object> Callback { get; set; }

        public Type CallbackParam { get; set; }
    }
}
