// Stand-in: the engine's Flash stage, the root of a display list, and the device's touches on it.
// The host (start/, tests) delivers touches: SendTouch at a stage position, hit-testing what is
// visible and touch-enabled, or Tap on an object it names. A touch goes down the containers above
// its target (capture), then from the target up to the stage (bubble); lifting it over the object it
// began on is also a tap. The keyboard types into the input field that has the focus.
using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Engine.UI.Flash.Geom;

namespace Ixtarex.Engine.UI.Flash.Display
{
    public partial class Stage : DisplayObjectContainer
    {
        public const string StageResizedEvent = "stageResized";

        private readonly Dictionary<int, DisplayObject> _touchTargets = new Dictionary<int, DisplayObject>();

        /// <summary>The screen size, the same for every stage.</summary>
        public static float StageWidth { get; private set; } = 1280;

        public static float StageHeight { get; private set; } = 720;

        /// <summary>The stage made last: the one the program shows.</summary>
        public static Stage Instance { get; private set; }

        public Stage()
        {
            Instance = this;
        }

        /// <summary>The world of the Flash component that shows this stage.</summary>
        public World World { get; set; }

        /// <summary>The Flash component that shows this stage.</summary>
        public SWFComponent Component { get; set; }

        /// <summary>The sound a tap on this stage plays (kept; nothing is played).</summary>
        public object ClickSnd { get; set; }

        public override float Width
        {
            get { return StageWidth; }
            set { Resize(value, StageHeight); }
        }

        public override float Height
        {
            get { return StageHeight; }
            set { Resize(StageWidth, value); }
        }

        public event EventHandler StageResized
        {
            add { AddEventListener(StageResizedEvent, value); }
            remove { RemoveEventListener(StageResizedEvent, value); }
        }

        /// <summary>Sets the screen size, as the device does on rotation.</summary>
        public void Resize(float width, float height)
        {
            StageWidth = width;
            StageHeight = height;
            DispatchEvent(StageResizedEvent, new Event(StageResizedEvent));
        }

        /// <summary>A finger going down, moving or lifting at position (stage units).</summary>
        public void SendTouch(TouchEventArgs.TouchType type, Vector2 position, int touchId = 0)
        {
            DisplayObject target;
            if (type == TouchEventArgs.TouchType.TOUCH_BEGIN)
                _touchTargets[touchId] = target = HitTest(position) ?? this;
            else if (!_touchTargets.TryGetValue(touchId, out target))
                return;
            switch (type)
            {
                case TouchEventArgs.TouchType.TOUCH_BEGIN:
                    Dispatch(target, TouchEventArgs.BEGAN, new TouchEventArgs(type, position, touchId));
                    break;
                case TouchEventArgs.TouchType.TOUCH_MOVE:
                    Dispatch(target, TouchEventArgs.MOVED, new TouchEventArgs(type, position, touchId));
                    break;
                case TouchEventArgs.TouchType.TOUCH_HOLD:
                    Dispatch(target, TouchEventArgs.HOLD, new TouchEventArgs(type, position, touchId));
                    break;
                default:
                    _touchTargets.Remove(touchId);
                    Dispatch(target, TouchEventArgs.ENDED, new TouchEventArgs(TouchEventArgs.TouchType.TOUCH_END, position, touchId));
                    var over = HitTest(position);
                    if (over != null && (over == target || (target as DisplayObjectContainer)?.Contains(over) == true))
                        Dispatch(target, TouchEventArgs.TAP, new TouchEventArgs(TouchEventArgs.TouchType.TOUCH_TAP, position, touchId));
                    break;
            }
        }

        /// <summary>A finger tapping the middle of target; false if it is off this stage, hidden or
        /// takes no touches, or a container above it lets none reach its children.</summary>
        public bool Tap(DisplayObject target, int touchId = 0)
        {
            for (var o = target; o != this; o = o.parent)
            {
                if (o == null || !o.Visible || (o as InteractiveObject)?.TouchEnabled == false
                    || (o != target && (o as DisplayObjectContainer)?.MouseChildren == false))
                    return false;
            }
            var b = target.LocalBounds;
            var position = target.LocalToGlobal(new Vector2(b.X + b.Width / 2, b.Y + b.Height / 2));
            Dispatch(target, TouchEventArgs.BEGAN, new TouchEventArgs(TouchEventArgs.TouchType.TOUCH_BEGIN, position, touchId));
            Dispatch(target, TouchEventArgs.ENDED, new TouchEventArgs(TouchEventArgs.TouchType.TOUCH_END, position, touchId));
            Dispatch(target, TouchEventArgs.TAP, new TouchEventArgs(TouchEventArgs.TouchType.TOUCH_TAP, position, touchId));
            return true;
        }

        /// <summary>The keyboard typing text into the input field of this stage that has the focus (as far
        /// as its MaxChars lets it); false if no field has it.</summary>
        public bool Type(string text)
        {
            var field = FocusedField(this);
            if (field == null)
                return false;
            var typed = field.Text + text;
            field.Text = field.MaxChars > 0 && typed.Length > field.MaxChars ? typed.Substring(0, field.MaxChars) : typed;
            field.DispatchEvent("change", EventArgs.Empty);
            return true;
        }

        /// <summary>Whether an input field of this stage has the focus (the keyboard types into it).</summary>
        public bool Typing
        {
            get { return FocusedField(this) != null; }
        }

        private static Text.Textfield FocusedField(DisplayObject o)
        {
            if (o is Text.Textfield field && field.Focused && field.TextfieldType == Text.TextfieldType.INPUT)
                return field;
            return (o as DisplayObjectContainer)?.Children.Select(FocusedField).FirstOrDefault(f => f != null);
        }

        /// <summary>The topmost visible object at position that takes touches, or null.</summary>
        public DisplayObject HitTest(Vector2 position)
        {
            return HitTest(this, position);
        }

        private static DisplayObject HitTest(DisplayObject o, Vector2 position)
        {
            if (!o.Visible || (o as InteractiveObject)?.TouchEnabled == false)
                return null;
            if (o is DisplayObjectContainer container && container.MouseChildren)
            {
                for (int i = container.NumChildren - 1; i >= 0; i--)
                {
                    var hit = HitTest(container.GetChildAt(i), position);
                    if (hit != null)
                        return hit;
                }
            }
            if ((o as InteractiveObject)?.MouseEnabled == false || o is Stage)
                return null;
            return o.OwnBounds.ContainsPoint(o.GlobalToLocal(position)) && (o.OwnBounds.Width > 0 || o.OwnBounds.Height > 0) ? o : null;
        }

        /// <summary>Sends e to the listeners of the containers above target (capture), then to target
        /// and up (bubble), until one stops it.</summary>
        private static void Dispatch(DisplayObject target, string type, TouchEventArgs e)
        {
            e.Target = target;
            var above = new List<DisplayObject>();
            for (var o = target.parent; o != null; o = o.parent)
                above.Insert(0, o);
            foreach (var o in above)
            {
                e.CurrentTarget = o;
                o.DispatchEvent(InteractiveObject.Capture(type), e);
                if (e.PropagationStopped)
                    return;
            }
            Bubble(target, type, e);
        }

        internal static void Bubble(DisplayObject target, string type, TouchEventArgs e)
        {
            e.Target = e.Target ?? target;
            for (var o = target; o != null; o = o.parent)
            {
                e.CurrentTarget = o;
                o.DispatchEvent(type, e);
                if (e.PropagationStopped)
                    return;
            }
        }
    }
}
