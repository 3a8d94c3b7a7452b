/*
 * Lays out items like its base list, but moves each one with a tween instead of placing it
 * directly. The tween arguments come from an optional per-item provider or from the shared
 * default. When the chosen arguments are null, the base placement is used.
 */
namespace Ixtarex.Casper.Display
{
    using Ixtarex.Casper.Animation;
    using Ixtarex.Engine.UI.Flash.Display;

    public class AnimatedDisplayList<T> : DisplayList<T> where T: DisplayObject
    {
        /// <summary>
        /// The default arguments are one shared object, so each placement overwrites its X and Y
        /// before starting a tween.
        /// </summary>
        public Ixtarex.Casper.Animation.Tween.Args DefaultTweenArgs { get; set; } = new Ixtarex.Casper.Animation.Tween.Args { Duration = 0xfau };
        
        public AnimatedDisplayList(DisplayList<T>.Direction align, DisplayList<T>.Config config = null) : base(align, config)
        {
        }

        protected override void SetPosition(T item, int index, float x, float y)
        {
            // The provider's result is used even when it is null, which selects instant placement
            // for that item.
            Ixtarex.Casper.Animation.Tween.Args args = (this.TweenArgsProvider != null) ? this.TweenArgsProvider(item, index, x, y) : this.DefaultTweenArgs;
            if (args != null)
            {
                args.X = new float?(x);
                args.Y = new float?(y);
                Ixtarex.Casper.Animation.Tween.To((DisplayObject) item, args, null);
            }
            else
            {
                base.SetPosition(item, index, x, y);
            }
        }

        public TweenArgsDelegate TweenArgsProvider { get; set; }

        public delegate Ixtarex.Casper.Animation.Tween.Args TweenArgsDelegate(T item, int index, float x, float y);
    }
}
