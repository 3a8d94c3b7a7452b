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
        /// <summary>The finger lifted off the object it went down on. Nothing raises it: this stand-in's
        /// touch end already reaches the object wherever the finger lifts.</summary>
        public const string ENDED_OUTSIDE = "touchEndOutside";

        public enum TouchType
        {
            TOUCH_BEGIN,
            TOUCH_MOVE,
            TOUCH_END,
            TOUCH_TAP,
            TOUCH_HOLD,
        }

        /// <summary>A tap of touch 0 at the stage's origin.</summary>
        public TouchEventArgs() : this(TouchType.TOUCH_TAP, default(Vector2), 0)
        {
        }

        public TouchEventArgs(TouchType type, Vector2 stagePos, int touchPointId)
        {
            Type = type;
            StagePos = stagePos;
            TouchPointID = touchPointId;
            if (type == TouchType.TOUCH_BEGIN)
                s_beginPositions[touchPointId] = stagePos;
            Vector2 begin;
            LockedPos = s_beginPositions.TryGetValue(touchPointId, out begin) ? begin : stagePos;
        }

        private static readonly System.Collections.Concurrent.ConcurrentDictionary<int, Vector2> s_beginPositions = new System.Collections.Concurrent.ConcurrentDictionary<int, Vector2>();

        /// <summary>Where this finger went down (stage units): the position the touch is locked at.</summary>
        public Vector2 LockedPos { get; }

        /// <summary>The touch in the coordinates of the object whose listeners run now (the target's before).</summary>
        public Vector2 LocalPos { get { return Local(StagePos); } }

        public Vector2 LocalLockedPos { get { return Local(LockedPos); } }

        private Vector2 Local(Vector2 stagePos)
        {
            var o = CurrentTarget ?? Target;
            return o != null ? o.GlobalToLocal(stagePos) : stagePos;
        }

        public TouchType Type { get; }

        /// <summary>Where the finger is, in stage units.</summary>
        public Vector2 StagePos { get; }

        public float StageX { get { return StagePos.X; } }
        public float StageY { get { return StagePos.Y; } }

        /// <summary>Which finger, the same from its begin to its end.</summary>
        public int TouchPointID { get; }

        public int TouchID { get { return TouchPointID; } }

        /// <summary>Set by a handler that has dealt with the touch (kept; the stand-in stage does not read it).</summary>
        public bool Handled { get; set; }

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

        /// <summary>The touch point's state: TouchUp once the finger has lifted (a touch end).</summary>
        public TouchPointState TouchPoint { get { return new TouchPointState(Type == TouchType.TOUCH_END); } }

        public class TouchPointState
        {
            public TouchPointState(bool touchUp)
            {
                TouchUp = touchUp;
            }

            public bool TouchUp { get; }
        }
    }

    /// <summary>The touch event names, as the display objects' listeners take them.</summary>
    public partial class TouchEvent
    {
        public const string TouchDown = TouchEventArgs.BEGAN;
        public const string TouchUp = TouchEventArgs.ENDED;
        public const string TouchCancelled = "touchCancel";
        public const string TOUCH_TAP = TouchEventArgs.TAP;

        /// <summary>A touch handler written as a touch event (new TouchEvent(handler)), to attach where a handler is taken.</summary>
        public TouchEvent(TouchEventHandler handler)
        {
            Handler = handler;
        }

        public TouchEventHandler Handler { get; }

        public static implicit operator TouchEventHandler(TouchEvent touchEvent)
        {
            return touchEvent?.Handler;
        }
    }
}
