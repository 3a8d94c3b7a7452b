/*
 * Lets a ConfirmTabButton be given an Action<object> through SetAction.
 */
using System;

namespace UserInterface.Menus.Shared.Interactive
{
    partial class ConfirmTabButton
    {
        public void SetAction(Action<object> changeSpecificButton)
        {
        }
    }
}
