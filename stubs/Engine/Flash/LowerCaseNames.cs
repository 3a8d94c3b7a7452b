// Stand-in: the engine's Flash API also answers to the flash.display / flash.text member names in
// lower case (x, visible, gotoAndStop, text, ...). Each one here is the same value or call as the
// upper-case member beside it; nothing is added to what the stand-in keeps.
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace Ixtarex.Engine.UI.Flash.Display
{
    public abstract partial class DisplayObject
    {
        public float x { get { return X; } set { X = value; } }
        public float y { get { return Y; } set { Y = value; } }
        public float z { get { return Z; } set { Z = value; } }
        public float width { get { return Width; } set { Width = value; } }
        public float height { get { return Height; } set { Height = value; } }
        public float scaleX { get { return ScaleX; } set { ScaleX = value; } }
        public float scaleY { get { return ScaleY; } set { ScaleY = value; } }
        public float rotation { get { return RotationZ; } set { RotationZ = value; } }
        public float alpha { get { return Alpha; } set { Alpha = value; } }
        public bool visible { get { return Visible; } set { Visible = value; } }
        /// <summary>The same under its older Flash name.</summary>
        public bool _visible { get { return Visible; } set { Visible = value; } }
        public string name { get { return Name; } set { Name = value; } }
        public DisplayObject mask { get { return Mask; } set { Mask = value; } }
        public Stage stage { get { return Stage; } }
    }

    /// <summary>The parent under its lower-case name (the stand-in's own field has that name inside the engine).</summary>
    public static class DisplayObjectParent
    {
        extension(DisplayObject o)
        {
            public DisplayObjectContainer parent { get { return o.Parent; } set { o.Parent = value; } }
        }
    }

    public abstract partial class InteractiveObject
    {
        public bool mouseEnabled { get { return MouseEnabled; } set { MouseEnabled = value; } }
        public bool touchEnabled { get { return TouchEnabled; } set { TouchEnabled = value; } }
    }

    public partial class DisplayObjectContainer
    {
        public int numChildren { get { return NumChildren; } }
        public bool mouseChildren { get { return MouseChildren; } set { MouseChildren = value; } }
        public bool touchChildren { get { return MouseChildren; } set { MouseChildren = value; } }
        public DisplayObject getChildByName(string name) { return GetChildByName(name); }
        public T getChildByName<T>(string name) where T : DisplayObject { return GetChildByName<T>(name); }
        public DisplayObject getChildAt(int index) { return GetChildAt(index); }
        public int getChildIndex(DisplayObject child) { return GetChildIndex(child); }
        public void setChildIndex(DisplayObject child, int index) { SetChildIndex(child, index); }
        public void swapChildrenAt(int index1, int index2)
        {
            if (index1 == index2)
                return;
            var first = GetChildAt(index1);
            var second = GetChildAt(index2);
            SetChildIndex(first, index2);
            SetChildIndex(second, index1);
        }
        public T addChild<T>(T child) where T : DisplayObject { return AddChild(child); }
        public T removeChild<T>(T child) where T : DisplayObject { return RemoveChild(child); }
    }

    public partial class Sprite
    {
        public Graphics graphics { get { return Graphics; } }
    }

    public partial class Graphics
    {
        public void beginFill(uint color, float alpha = 1) { BeginFill(color, alpha); }
        public void drawRect(float x, float y, float width, float height) { DrawRect(x, y, width, height); }
        public void endFill() { EndFill(); }
    }

    public partial class MovieClip
    {
        public int currentFrame { get { return CurrentFrame; } set { gotoAndStop(value); } }
        public int totalFrames { get { return TotalFrames; } }
        public bool isPlaying { get { return IsPlaying; } }
        /// <summary>The clip and what it holds take no more touches.</summary>
        public void disableTouches() { TouchEnabled = false; MouseChildren = false; }
        /// <summary>Whether the clip plays; setting it plays or stops it.</summary>
        public bool playing { get { return IsPlaying; } set { if (value) Play(); else Stop(); } }

        /// <summary>The label of the frame shown, or null when it has none.</summary>
        public string currentFrameLabel
        {
            get
            {
                foreach (FrameLabel label in CurrentLabels)
                    if (label.frame == CurrentFrame)
                        return label.name;
                return null;
            }
        }

        /// <summary>The label of the frame shown or of the nearest labelled frame before it, or null.</summary>
        public string currentLabel
        {
            get
            {
                FrameLabel found = null;
                foreach (FrameLabel label in CurrentLabels)
                    if (label.frame <= CurrentFrame && (found == null || label.frame >= found.frame))
                        found = label;
                return found?.name;
            }
        }

        public void gotoAndStop(int frame) { GotoAndStop(frame); }
        public void gotoAndStop(string label) { GotoAndStop(label); }
        public void gotoAndPlay(int frame) { GotoAndPlay(frame); }
        public void gotoAndPlay(string label) { GotoAndPlay(label); }
        public void play() { Play(); }
        public void stop() { Stop(); }
        public void nextFrame() { GotoAndStop(CurrentFrame + 1); }
        public void prevFrame() { GotoAndStop(CurrentFrame - 1); }
    }

    public partial class TouchEventArgs
    {
        public float stageX { get { return StageX; } }
        public float stageY { get { return StageY; } }
        public DisplayObject target { get { return Target; } }
        public DisplayObject currentTarget { get { return CurrentTarget; } }
        public float localX { get { return LocalPos.X; } }
        public float localY { get { return LocalPos.Y; } }
        public float lockedX { get { return LockedPos.X; } }
        public float localLockedX { get { return LocalLockedPos.X; } }
    }

    public partial class Stage
    {
        public enum StageOrientation
        {
            LEFT_TO_RIGHT,
            RIGHT_TO_LEFT,
        }

        /// <summary>The reading direction the stage lays its controls out in.</summary>
        public StageOrientation orientation { get; set; }
        public float stageWidth { get { return StageWidth; } }
        public float stageHeight { get { return StageHeight; } }

        /// <summary>The canvas the stage is drawn on (the stage itself: its scale is the canvas scale).</summary>
        public DisplayObject attachedCanvas { get { return this; } }
    }
}

namespace Ixtarex.Engine.UI.Flash.Events
{
    public partial class EventDispatcher
    {
        /// <summary>A listener of any delegate type; it is handed the event's arguments if it takes one.</summary>
        public void addEventListener(string type, System.Delegate listener)
        {
            AddListener(type, listener, (s, e) => listener.DynamicInvoke(listener.Method.GetParameters().Length == 0 ? null : new object[] { e }));
        }

        public void removeEventListener(string type, System.Delegate listener) { RemoveListener(type, listener); }
    }
}

namespace Ixtarex.Engine.UI.Flash.Text
{
    public partial class Textfield
    {
        public string text { get { return Text; } set { Text = value; } }
        public string htmlText { get { return HtmlText; } set { HtmlText = value; } }
        public int textWidth { get { return TextWidth; } }
        public int textHeight { get { return TextHeight; } }
        public TextFormat defaultTextFormat { get { return TextFormat; } set { TextFormat = value; } }
        public TextFormat getTextFormat() { return TextFormat; }
        public void setTextFormat(TextFormat format) { TextFormat = format; }
        public void appendText(string more) { Text = Text + more; }
        /// <summary>The flash text field the control wraps: the field itself here.</summary>
        public Textfield textField { get { return this; } }
        public TextFormat getDefaultTextFormat() { return TextFormat; }
        public int getLineCount() { return Lines().Count; }
        /// <summary>The field the control shows its text in: the field itself here.</summary>
        public Textfield getField() { return this; }
        /// <summary>The height the field may take: its height.</summary>
        public float getMaxHeight() { return Height; }
        public bool wordWrap { get; set; }
        public bool embedFonts { get; set; }
    }
}

namespace Ixtarex.Engine.UI.Flash.Geom
{
    public partial struct Point
    {
        public float x { get { return X; } set { X = value; } }
        public float y { get { return Y; } set { Y = value; } }
    }

    public partial struct Rectangle
    {
        public float x { get { return X; } set { X = value; } }
        public float y { get { return Y; } set { Y = value; } }
        public float width { get { return Width; } set { Width = value; } }
        public float height { get { return Height; } set { Height = value; } }
        public bool Contains(float px, float py) { return ContainsPoint(new Vector2(px, py)); }
    }
}
