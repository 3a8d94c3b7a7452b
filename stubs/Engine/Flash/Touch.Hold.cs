// Stand-in: a finger held still on an object (the host sends TOUCH_HOLD while the finger is down),
// and a tap sent from an object up through its containers as if a finger had tapped it.
namespace Ixtarex.Engine.UI.Flash.Display
{
    public partial class TouchEventArgs
    {
        public TouchEventArgs(TouchType type, bool bubbles, bool cancelable, int touchPointId, bool isPrimaryTouchPoint, Vector2 stagePos, Vector2 localPos)
            : this(type, stagePos, touchPointId)
        {
        }
    }

    public abstract partial class InteractiveObject
    {
        public event TouchEventHandler TouchHold { add { AddTouchListener(TouchEventArgs.HOLD, value); } remove { RemoveListener(TouchEventArgs.HOLD, value); } }
        public event TouchEventHandler CaptureTouchHold { add { AddTouchListener(Capture(TouchEventArgs.HOLD), value); } remove { RemoveListener(Capture(TouchEventArgs.HOLD), value); } }

        public void DispatchTouchTap(TouchEventArgs e)
        {
            Stage.Bubble(this, TouchEventArgs.TAP, e.Redirected(TouchEventArgs.TouchType.TOUCH_TAP));
        }
    }
}
