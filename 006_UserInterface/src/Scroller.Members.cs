using System;
using Ixtarex.Casper.Interaction;
using Ixtarex.Engine.UI.Flash.Display;
using static UserInterface.Tools.Timer;

namespace UserInterface.Menus.Options
{
    /// <summary>
    /// The scroller bar of the simplified scroll containers: a position from 0 (top) to 1 (bottom), arrows that ask
    /// for a scroll by a step, and a callback when the position is moved from the bar's side.
    /// </summary>
    public partial class Scroller
    {
        /// <summary>How far one arrow tap asks the content to move.</summary>
        public float ArrowStep = 100;

        public bool isDisabled;
        public bool transitioning;

        /// <summary>Raised when the position was moved from the bar's side (ScrollByRatio with notify).</summary>
        public Action<ScrollBar> callbackMenuScrollerBar;

        /// <summary>Raised by an arrow tap with the boxed float offset to move the content by.</summary>
        public event Action<object> Scroll;

        public float Ratio { get; private set; }

        /// <summary>The bar whose position the scroller shows.</summary>
        public ScrollBar Bar;

        /// <summary>Whether the scroller moves the content itself (kept; a pane that scrolls itself clears it).</summary>
        public bool Scrollable = true;

        /// <summary>Raised after an arrow tap, so the holder can follow the bar.</summary>
        public Action<object> AfterClicked;

        public AutoMode Mode { get; private set; }

        public void Init()
        {
            Ratio = 0;
            if (arrowUp != null)
                arrowUp.TouchTap += OnArrowUp;
            if (arrowDown != null)
                arrowDown.TouchTap += OnArrowDown;
        }

        public void ChangeMode(AutoMode mode)
        {
            Mode = mode;
        }

        /// <summary>Moves the position (kept within 0..1); with notify, tells callbackMenuScrollerBar.</summary>
        public void ScrollByRatio(float ratio, bool notify)
        {
            Ratio = Math.Clamp(ratio, 0f, 1f);
            if (notify)
                callbackMenuScrollerBar?.Invoke(null);
        }

        private void OnArrowUp(object sender, TouchEventArgs e)
        {
            if (!isDisabled)
            {
                Scroll?.Invoke(ArrowStep);
                AfterClicked?.Invoke(this);
            }
        }

        private void OnArrowDown(object sender, TouchEventArgs e)
        {
            if (!isDisabled)
            {
                Scroll?.Invoke(-ArrowStep);
                AfterClicked?.Invoke(this);
            }
        }

        public override void Dispose()
        {
            if (arrowUp != null)
                arrowUp.TouchTap -= OnArrowUp;
            if (arrowDown != null)
                arrowDown.TouchTap -= OnArrowDown;
            base.Dispose();
        }
    }
}
