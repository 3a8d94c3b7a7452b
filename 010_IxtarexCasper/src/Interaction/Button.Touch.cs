using Ixtarex.Engine.UI.Flash.Display;

namespace Ixtarex.Casper.Interaction
{
    /// <summary>Touch-begin listeners put on any display object (the baseball help sections wire their buttons with
    /// them): the handler runs when a touch begins on the target.</summary>
    public partial class Button
    {
        public static void AddTouchBeginEvent(DisplayObject target, TouchEventHandler handler)
        {
            target.AddEventListener(TouchEventArgs.BEGAN, handler);
        }

        public static void RemoveTouchBeginEvent(DisplayObject target, TouchEventHandler handler)
        {
            target.RemoveEventListener(TouchEventArgs.BEGAN, handler);
        }
    }
}

namespace Ixtarex.Casper.Interaction
{
    using System;
    using System.Collections.Generic;
    using Ixtarex.Engine.UI.Flash.Display;

    /// <summary>Touch-begin listeners handed only the touch's event.</summary>
    public partial class Button
    {
        private static readonly Dictionary<(DisplayObject, Action<object>), TouchEventHandler> touchBeginListeners = new Dictionary<(DisplayObject, Action<object>), TouchEventHandler>();

        public static void AddTouchBeginEvent(DisplayObject target, Action<object> handler)
        {
            TouchEventHandler listener = (sender, e) => handler(e);
            touchBeginListeners[(target, handler)] = listener;
            AddTouchBeginEvent(target, listener);
        }

        public static void RemoveTouchBeginEvent(DisplayObject target, Action<object> handler)
        {
            TouchEventHandler listener;
            if (touchBeginListeners.Remove((target, handler), out listener))
                RemoveTouchBeginEvent(target, listener);
        }
    }
}
