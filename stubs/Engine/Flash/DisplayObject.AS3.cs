// Stand-in: the ActionScript names of the Flash display list (x, visible, gotoAndStop, ...) that
// code written against the AS3 API uses; each is the engine member of the same meaning.
namespace Ixtarex.Engine.UI.Flash.Display
{
    public abstract partial class DisplayObject
    {
        public float x { get { return X; } set { X = value; } }
        public float y { get { return Y; } set { Y = value; } }
        public float width { get { return Width; } set { Width = value; } }
        public float height { get { return Height; } set { Height = value; } }
        public float alpha { get { return Alpha; } set { Alpha = value; } }
        public bool visible { get { return Visible; } set { Visible = value; } }
        public float scaleX { get { return ScaleX; } set { ScaleX = value; } }
        public float scaleY { get { return ScaleY; } set { ScaleY = value; } }

        /// <summary>Degrees about the screen's axis.</summary>
        public float rotation { get { return RotationZ; } set { RotationZ = value; } }

        public string name { get { return Name; } set { Name = value; } }
        public DisplayObjectContainer parent { get { return Parent; } }
        public Stage stage { get { return Stage; } }
        public DisplayObject mask { get { return Mask; } set { Mask = value; } }

        public Vector2 localToGlobal(Vector2 p) { return LocalToGlobal(p); }
        public Vector2 globalToLocal(Vector2 p) { return GlobalToLocal(p); }
    }

    public abstract partial class InteractiveObject
    {
        public bool mouseEnabled { get { return MouseEnabled; } set { MouseEnabled = value; } }
    }

    public partial class DisplayObjectContainer
    {
        public bool mouseChildren { get { return MouseChildren; } set { MouseChildren = value; } }
        public int numChildren { get { return NumChildren; } }
        public DisplayObject getChildByName(string name) { return GetChildByName(name); }
        public DisplayObject getChildAt(int index) { return GetChildAt(index); }
        public T addChild<T>(T child) where T : DisplayObject { return AddChild(child); }
        public T removeChild<T>(T child) where T : DisplayObject { return RemoveChild(child); }
    }

    public partial class MovieClip
    {
        public int currentFrame { get { return CurrentFrame; } }
        public bool isPlaying { get { return IsPlaying; } }
        public int totalFrames { get { return TotalFrames; } }
        public FrameLabel[] currentLabels { get { return CurrentLabels; } }
        public int getTotalFrames() { return TotalFrames; }
        public void gotoAndStop(int frame) { GotoAndStop(frame); }
        public void gotoAndStop(string label) { GotoAndStop(label); }
        public void gotoAndPlay(int frame) { GotoAndPlay(frame); }
        public void gotoAndPlay(string label) { GotoAndPlay(label); }
        public void stop() { Stop(); }
        public void play() { Play(); }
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
    }
}

namespace Ixtarex.Engine.UI.Flash.Display
{
    public partial class TouchEventArgs
    {
        public float stageX { get { return StageX; } }
        public float stageY { get { return StageY; } }
    }
}
