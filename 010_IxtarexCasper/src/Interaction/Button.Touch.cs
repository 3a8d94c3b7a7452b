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
