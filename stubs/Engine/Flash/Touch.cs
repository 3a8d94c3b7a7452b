// Stand-in: the engine's Flash touch events, one finger's begin, move, end and tap on the stage.
using System;

namespace Ixtarex.Engine.UI.Flash.Display
{
    public delegate void TouchEventHandler(object sender, TouchEventArgs e);

    public partial class TouchEventArgs : EventArgs
    {
        public const string BEGAN = "touchBegin";
        public const string MOVED = "touchMove";
        public const string ENDED = "touchEnd";
        public const string TAP = "touchTap";
        public const string HOLD = "touchHold";

        public enum TouchType
        {
            TOUCH_BEGIN,
            TOUCH_MOVE,
            TOUCH_END,
            TOUCH_TAP,
            TOUCH_HOLD,
        }

        public TouchEventArgs(TouchType type, Vector2 stagePos, int touchPointId)
        {
            Type = type;
            StagePos = stagePos;
            TouchPointID = touchPointId;
        }

        public TouchType Type { get; }

        /// <summary>Where the finger is, in stage units.</summary>
        public Vector2 StagePos { get; }

        public float StageX { get { return StagePos.X; } }
        public float StageY { get { return StagePos.Y; } }

        /// <summary>Which finger, the same from its begin to its end.</summary>
        public int TouchPointID { get; }

        public int TouchID { get { return TouchPointID; } }

        /// <summary>The object touched.</summary>
        public DisplayObject Target { get; internal set; }

        /// <summary>The object whose listeners run now.</summary>
        public DisplayObject CurrentTarget { get; internal set; }

        internal bool PropagationStopped { get; private set; }
        internal bool ImmediatePropagationStopped { get; private set; }

        /// <summary>Objects after the current one get no more of this touch.</summary>
        public void StopPropaggation()
        {
            PropagationStopped = true;
        }

        /// <summary>No listener after the current one gets this touch.</summary>
        public void StopImmediatePropaggation()
        {
            PropagationStopped = ImmediatePropagationStopped = true;
        }

        public void StopPropagation() { StopPropaggation(); }
        public void StopImmediatePropagation() { StopImmediatePropaggation(); }

        /// <summary>The same touch as a new event of type, not stopped.</summary>
        internal TouchEventArgs Redirected(TouchType type)
        {
            return new TouchEventArgs(type, StagePos, TouchPointID);
        }
    }

    /// <summary>The touch event names, as the display objects' listeners take them.</summary>
    public partial class TouchEvent
    {
        public const string TouchDown = TouchEventArgs.BEGAN;
        public const string TouchUp = TouchEventArgs.ENDED;
        public const string TouchCancelled = "touchCancel";
        public const string TOUCH_TAP = TouchEventArgs.TAP;
    }
}
