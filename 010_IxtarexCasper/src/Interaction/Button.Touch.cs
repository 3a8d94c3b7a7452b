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
    using Ixtarex.Engine.UI.Flash.Display;

    /// <summary>Touch-begin listeners handed only the touch's event; the target keeps each under the handler, so
    /// removing the same handler unsubscribes it.</summary>
    public partial class Button
    {
        public static void AddTouchBeginEvent(DisplayObject target, Action<object> handler)
        {
            target.AddListener(TouchEventArgs.BEGAN, handler, (sender, e) => handler(e));
        }

        public static void RemoveTouchBeginEvent(DisplayObject target, Action<object> handler)
        {
            target.RemoveListener(TouchEventArgs.BEGAN, handler);
        }
    }
}
