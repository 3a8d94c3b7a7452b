// Stand-in: the engine's Flash stage, the root of a display list, and the device's touches on it.
// The host (start/, tests) delivers touches: SendTouch at a stage position, hit-testing what is
// visible and touch-enabled, or Tap at the middle of an object it names, hit-tested the same way
// (the object counting as there: the SWF art that would give it its shape and place is missing). A
// touch goes down the containers above its target (capture), then from the target up to the stage
// (bubble); lifting it over the object it began on is also a tap. The keyboard types into the input field that has the focus.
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

        /// <summary>A finger tapping the middle of target: the touch goes to what the stage's hit test finds
        /// at that place, as SendTouch's do, target counting as there (its art, missing, is blank); false if
        /// that is not target (or the holder that takes its touches) or inside it: an overlay drawn above
        /// covers it, or it takes no touches.</summary>
        public bool Tap(DisplayObject target, int touchId = 0)
        {
            return Tap(target, out _, touchId);
        }

        /// <summary>As Tap; reached is what the touch reached (null: nothing but the stage); at: a part of target whose
        /// hit area's middle is tapped (its label).</summary>
        public bool Tap(DisplayObject target, out DisplayObject reached, int touchId = 0, DisplayObject at = null)
        {
            // The middle of target, or of at's hit area (its holder's, when that keeps touches from what it holds).
            if (at?.parent is DisplayObjectContainer { MouseChildren: false } holder && at != target)
                at = holder;
            var part = at?.OwnBounds ?? default(Rectangle);
            var b = part.Width > 0 && part.Height > 0 ? part : target.LocalBounds;
            var position = (part.Width > 0 && part.Height > 0 ? at : target).LocalToGlobal(new Vector2(b.X + b.Width / 2, b.Y + b.Height / 2));
            var screen = target;
            while (screen.parent?.parent != null && !(screen.parent.parent is Stage))
                screen = screen.parent;
            reached = HitTest(this, position, target, screen);
            Dispatch(reached ?? this, TouchEventArgs.BEGAN, new TouchEventArgs(TouchEventArgs.TouchType.TOUCH_BEGIN, position, touchId));
            Dispatch(reached ?? this, TouchEventArgs.ENDED, new TouchEventArgs(TouchEventArgs.TouchType.TOUCH_END, position, touchId));
            if (reached != null)
                Dispatch(reached, TouchEventArgs.TAP, new TouchEventArgs(TouchEventArgs.TouchType.TOUCH_TAP, position, touchId));
            // A touch on an object that is not mouse-enabled is its holder's, as in Flash.
            var taker = target;
            while ((taker as InteractiveObject)?.MouseEnabled == false && taker.parent != null && !(taker.parent is Stage))
                taker = taker.parent;
            return reached != null && (reached == taker || (taker as DisplayObjectContainer)?.Contains(reached) == true);
        }

        /// <summary>The keyboard typing text into the input field of this stage that has the focus (as far
        /// as its MaxChars lets it); false if no field has it.</summary>
        public bool Type(string text)
        {
            var field = FocusedField(this);
            if (field == null)
                return false;
            var typed = field.Text + text;
            using var input = GameApplication.Instance?.Context.Scope();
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

        private static DisplayObject HitTest(DisplayObject o, Vector2 position, DisplayObject place = null, DisplayObject screen = null)
        {
            bool holds = place != null && (o == place || (o as DisplayObjectContainer)?.Contains(place) == true);
            // In place's screen (a child of a root: a menu or a layer) the parts stand where the SWF art,
            // missing, puts them: there nothing but place and what it holds is at its place.
            if (!o.Visible || (o as InteractiveObject)?.TouchEnabled == false || (!holds && (screen as DisplayObjectContainer)?.Contains(o) == true
                && (place as DisplayObjectContainer)?.Contains(o) != true))
                return null;
            if (o is DisplayObjectContainer container && container.MouseChildren)
            {
                for (int i = container.NumChildren - 1; i >= 0; i--)
                {
                    var hit = HitTest(container.GetChildAt(i), position, place, screen);
                    if (hit != null)
                        return hit;
                }
            }
            if ((o as InteractiveObject)?.MouseEnabled == false || o is Stage)
                return null;
            // At place, its art being blank, place is hit, or (as for a child that takes no touches) what holds it.
            if (holds)
                return o;
            return o.OwnBounds.ContainsPoint(o.GlobalToLocal(position)) && (o.OwnBounds.Width > 0 || o.OwnBounds.Height > 0) ? o : null;
        }

        /// <summary>Sends e to the listeners of the containers above target (capture), then to target
        /// and up (bubble), until one stops it.</summary>
        private static void Dispatch(DisplayObject target, string type, TouchEventArgs e)
        {
            // The device's input is handled on the frames' thread: what its handlers await goes on in a frame.
            using var input = GameApplication.Instance?.Context.Scope();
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
