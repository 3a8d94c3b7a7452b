namespace Ixtarex.Casper.Display
{
    using Ixtarex.Casper.Animation;
    using Ixtarex.Engine.UI.Flash.Display;

    /// <summary>
    /// The image as the baseball tips grid (006 TipsPanel) uses it: made in a holder with a path it loads later
    /// (SetDynamicImgPath, which then calls the finished callback), its load state as frames ("default": loaded,
    /// frame 1; frame 0 before), whether it follows the stage scale, its drawn bitmap (the first child), and a
    /// tween to a place built in steps (TweenToTarget, Ease, Execute).
    /// </summary>
    public partial class Image
    {
        public delegate void ImageFinished(Image owner);

        private ImageFinished onFinished;

        /// <summary>In holder, with a path (loaded when load is set and the path is not empty) and the callback run
        /// once an image is loaded; the other arguments are kept as given (no caller shows what they stand for).</summary>
        public Image(DisplayObjectContainer holder, bool load, string path, object value3, object value4, bool value5, ImageFinished onFinished, object value7)
            : this(load && !string.IsNullOrEmpty(path) ? new Config { Path = path } : null)
        {
            this.onFinished = onFinished;
            Arguments = (value3, value4, value5, value7);
            holder?.AddChild(this);
        }

        public (object, object, bool, object) Arguments { get; }

        public bool UseStageScale { get; private set; } = true;

        public void SetUseStageScale(bool value)
        {
            UseStageScale = value;
        }

        /// <summary>Loads the image of that path, then runs the finished callback.</summary>
        public void SetDynamicImgPath(string path)
        {
            Path = path;
            onFinished?.Invoke(this);
        }

        /// <summary>1 once a bitmap is loaded, else 0.</summary>
        public int CurrentFrame
        {
            get { return BitmapData != null ? 1 : 0; }
        }

        /// <summary>The frame of a load state: "default" (loaded) is 1, any other 0.</summary>
        public int GetFrame(string label)
        {
            return label == "default" ? 1 : 0;
        }

        public DisplayObject GetFirstChild()
        {
            return NumChildren > 0 ? GetChildAt(0) : null;
        }

        /// <summary>A tween of seconds to (x, y), started by Execute; target and args are kept as given.</summary>
        public Motion TweenToTarget(float seconds, object target, object args, float x, float y)
        {
            return new Motion(this, seconds, x, y);
        }

        public class Motion
        {
            private readonly Image image;
            private readonly Tween.Args args;

            public Motion(Image image, float seconds, float x, float y)
            {
                this.image = image;
                args = new Tween.Args { X = x, Y = y, Duration = (uint)(seconds * 1000f) };
            }

            public Motion Ease(Tween.EaseDelegate ease)
            {
                args.Ease = ease;
                return this;
            }

            public Tween Execute()
            {
                return Tween.To(image, args);
            }
        }
    }
}
