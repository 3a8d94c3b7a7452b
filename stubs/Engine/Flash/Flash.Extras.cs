// Stand-in: more of the engine's Flash UI that the code names: the movie clip's event names, a touch's
// info, a text field's plain text, and the ActionScript names that LowerCaseNames.cs lacks.
namespace Ixtarex.Engine.UI.Flash.Display
{
    public partial class MovieClip
    {
        /// <summary>The names of the events a clip dispatches.</summary>
        public static class EventType
        {
            public const string DOWN = TouchEventArgs.BEGAN;
            public const string MOVE = TouchEventArgs.MOVED;
            public const string UP = TouchEventArgs.ENDED;
            public const string ADDED_TO_STAGE = Event.AddedToStage;
            public const string REMOVED_FROM_STAGE = Event.RemovedFromStage;
            /// <summary>A button was pressed and released on it.</summary>
            public const string CLICK = "click";
            /// <summary>The clip's scroll position changed.</summary>
            public const string POS_CHANGE = "posChange";
            /// <summary>The UI's own events (the royal HUD listens for them).</summary>
            public const string UIEvents = "uiEvents";
        }

        /// <summary>Shows or hides the clip.</summary>
        public void SetVisible(bool visible) { Visible = visible; }

        public FrameLabel[] currentLabels { get { return CurrentLabels; } }
        public FrameLabelCollection frameLabels { get { return FrameLabels; } }
        public int getTotalFrames() { return TotalFrames; }

        /// <summary>Goes to label and plays from there (stops there when play is false); onEnd runs when the
        /// clip reaches its last frame.</summary>
        public void gotoAndPlay(string label, bool play, System.Action<MovieClip> onEnd)
        {
            if (onEnd != null)
                frames[TotalFrames - 1].Script = onEnd;
            if (play)
                GotoAndPlay(label);
            else
                GotoAndStop(label);
        }

        public void gotoAndPlay(string label, System.Action<MovieClip> onEnd) { gotoAndPlay(label, true, onEnd); }

        /// <summary>A clip showing content (a library symbol's clip), named as the content.</summary>
        public MovieClip(MovieClip content) : this()
        {
            if (content == null)
                return;
            Name = content.Name;
            AddChild(content);
        }

        /// <summary>How the engine places the clip among its siblings (its depth, _zSort).</summary>
        public ContentTransformInfo _contentTransformInfo { get; } = new ContentTransformInfo();

        /// <summary>The engine clip this clip wraps (the stand-in's clips are their own).</summary>
        public MovieClip wrappedMovieClip { get { return this; } }

        /// <summary>Tints the clip red (green and blue off), or back to as drawn.</summary>
        public void SetRedTint(bool on)
        {
            g = on ? 0 : 255;
            b = on ? 0 : 255;
        }

        /// <summary>What runs when the clip reaches its last frame (gotoAndPlay's onEnd); null clears it.</summary>
        public System.Action<MovieClip> onAnimationEnd
        {
            get { return _frames != null && _frames.Frames.TryGetValue(TotalFrames - 1, out Frame end) ? end.Script : null; }
            set { frames[TotalFrames - 1].Script = value; }
        }

        /// <summary>Goes to frame and stops (the clips have one scene).</summary>
        public void gotoAndStop(int frame, int scene) { GotoAndStop(frame); }

        /// <summary>Fades the clip to alpha over time ms; the stand-in draws nothing in between, so it takes
        /// the end value at once.</summary>
        public void AlphaTween(float alpha, float time) { Alpha = alpha; }

        /// <summary>Calls the clip's ActionScript method of that name (e.g. "gotoAndStop") with the arguments;
        /// returns what it returns (null when the clip has no such method).</summary>
        public object Call(string method, params object[] args)
        {
            foreach (System.Reflection.MethodInfo m in GetType().GetMethods())
            {
                System.Reflection.ParameterInfo[] ps = m.GetParameters();
                if (m.Name != method || ps.Length != args.Length)
                    continue;
                bool fits = true;
                for (int i = 0; i < ps.Length; i++)
                    fits &= args[i] == null ? !ps[i].ParameterType.IsValueType : ps[i].ParameterType.IsInstanceOfType(args[i]);
                if (fits)
                    return m.Invoke(this, args);
            }
            return null;
        }

        /// <summary>Both scales at once: x is scaleX, y is scaleY.</summary>
        public Geom.Point scale
        {
            get { return new Geom.Point(ScaleX, ScaleY); }
            set { ScaleX = value.X; ScaleY = value.Y; }
        }
    }

    public abstract partial class DisplayObject
    {
        public Vector2 localToGlobal(Vector2 p) { return LocalToGlobal(p); }
        public Vector2 globalToLocal(Vector2 p) { return GlobalToLocal(p); }
    }

    public partial class TouchEventArgs
    {
        /// <summary>The finger of the touch.</summary>
        public class TouchInfo
        {
            public TouchInfo(int id) { Id = id; }
            public int Id { get; }
        }

        /// <summary>A tap of that finger made by code (no place on the stage).</summary>
        public TouchEventArgs(int touchPointId) : this(TouchType.TOUCH_TAP, Vector2.Zero, touchPointId) { }

        /// <summary>A tap of that finger (none: finger 0) made by code.</summary>
        public TouchEventArgs(TouchInfo touch) : this(touch == null ? 0 : touch.Id) { }

        public TouchInfo touchInfo
        {
            get { return new TouchInfo(TouchPointID); }
        }

        /// <summary>Releases the event once handled (the stand-in's events hold nothing to release).</summary>
        public void Dispose()
        {
        }
    }

    /// <summary>A clip's depth among its siblings (kept; the stand-in draws children in the order they were added).</summary>
    public class ContentTransformInfo
    {
        public int _zSort;
    }
}

namespace Ixtarex.Engine.UI.Flash.Text
{
    public partial class Textfield
    {
        /// <summary>The text alone, without markup.</summary>
        public string soloText { get { return Text; } set { Text = value; } }

        /// <summary>The field's format (the field keeps one for all its text).</summary>
        public TextFormat textFormat { get { return _format; } }

        /// <summary>Whether (and how) the field sizes itself to its text (kept; nothing is measured).</summary>
        public TextAutoSize autoSize { get; set; }

        /// <summary>Sets autoSize: any way of sizing but NONE turns it on.</summary>
        public AutoSize AutoSize { set { autoSize = value != AutoSize.NONE; } }

        public void DisableAutoSize()
        {
            autoSize = false;
        }

        /// <summary>The field as the object a property animation drives.</summary>
        public object UnityProperty { get { return this; } }
    }

    /// <summary>Flash's names of the ways a text field sizes itself.</summary>
    public static class TextFieldAutoSize
    {
        public const string LEFT = "left";
    }

    /// <summary>A text field's autoSize: on or off, or Flash's way of sizing by name ("none", "left", "center",
    /// "right"; any name but "none" is on).</summary>
    public struct TextAutoSize
    {
        public TextAutoSize(string mode)
        {
            Mode = mode;
        }

        /// <summary>The way of sizing (null: "none").</summary>
        public string Mode { get; }

        public static implicit operator TextAutoSize(bool on) { return new TextAutoSize(on ? "left" : "none"); }

        public static implicit operator TextAutoSize(string mode) { return new TextAutoSize(mode); }

        public static implicit operator bool(TextAutoSize autoSize) { return autoSize.Mode != null && autoSize.Mode != "none"; }
    }

    /// <summary>How a text field sizes itself to its text.</summary>
    public enum AutoSize
    {
        NONE,
    }
}

namespace Ixtarex.Engine.UI.Flash.Display
{
    public abstract partial class DisplayObject
    {
        /// <summary>The point the object turns and scales about, in its own units (kept; nothing is drawn).</summary>
        public Geom.Point pivotPoint { get; set; }
    }
}

namespace Ixtarex.Engine.UI.Flash.Display
{
    public partial class DisplayObjectContainer
    {
        /// <summary>The child of that name ("get object"), taken as the type the caller keeps it under.</summary>
        public dynamic go(string name)
        {
            return GetChildByName(name);
        }
    }

    public partial class MovieClip
    {
        /// <summary>The group of buttons the clip holds (kept).</summary>
        public object buttons { get; set; }

        /// <summary>The woven constructor's factory: a new clip for the owner's field of that name.</summary>
        public static MovieClip FastCreate(Ixtarex.Aspects.IFastAccess owner, string ownerType, string field, int level)
        {
            return new MovieClip { Name = field };
        }

        /// <summary>The clip takes no touches, so they reach what lies under it.</summary>
        public void HitTestDisable() { MouseEnabled = false; }

        /// <summary>Goes to the label's frame and stops there.</summary>
        public void JumpToLabelAndStop(string label) { GotoAndStop(label); }

        /// <summary>The child at that index.</summary>
        public DisplayObject Get(int index) { return GetChildAt(index); }

        /// <summary>Tint channels 0..255 (255 leaves the channel as drawn): multipliers of the colour transform.</summary>
        public float r { get { return ColorTransform.red.X * 255f; } set { ColorTransform.red = new Vector2(value / 255f, ColorTransform.red.Y); } }
        public float g { get { return ColorTransform.green.X * 255f; } set { ColorTransform.green = new Vector2(value / 255f, ColorTransform.green.Y); } }
        public float b { get { return ColorTransform.blue.X * 255f; } set { ColorTransform.blue = new Vector2(value / 255f, ColorTransform.blue.Y); } }
    }
}

namespace Ixtarex.Engine.UI.Flash.Utils
{
    /// <summary>The ActionScript "as" cast.</summary>
    public static class AsFunctions
    {
        /// <summary>value as a T; null when it is none (quiet), else a value of another type throws.</summary>
        public static T As<T>(object value, bool quiet) where T : class
        {
            var result = value as T;
            if (result == null && value != null && !quiet)
                throw new System.InvalidCastException(value.GetType() + " is no " + typeof(T));
            return result;
        }
    }
}
