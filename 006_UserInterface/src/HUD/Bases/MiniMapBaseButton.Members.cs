/*
 * Adds an OnButtonPressed event, whose handlers get a sender and TouchEventArgs, and a
 * SetVisibility method that takes a bool and returns an object.
 */
using Ixtarex.Engine.UI.Flash.Display;
using System;

namespace UserInterface.HUD.Bases
{
    partial class MiniMapBaseButton
    {
        public event Action<object, TouchEventArgs> OnButtonPressed;

        public object SetVisibility(bool value0)
        {
            return default;
        }
    }
}
