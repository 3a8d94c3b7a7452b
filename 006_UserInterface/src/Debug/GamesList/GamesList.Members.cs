/*
 * Adds to partial GamesList a TouchHold event whose handlers receive a sender and TouchEventArgs.
 */
using Ixtarex.Engine.UI.Flash.Display;
using System;

namespace UserInterface.Debug.GamesList
{
    partial class GamesList
    {
        public event Action<object, TouchEventArgs> TouchHold;
    }
}
