using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Substitute
{
    /// <summary>A touch handler taken from a clip's listeners, to be added to (or removed from) another clip's touch event.</summary>
    public sealed class EventArgsDelegate
    {
        public EventArgsDelegate(TouchEventHandler handler)
        {
            Handler = handler;
        }

        public TouchEventHandler Handler { get; }

        public static implicit operator TouchEventHandler(EventArgsDelegate eventHandler)
        {
            return eventHandler.Handler;
        }
    }
}
