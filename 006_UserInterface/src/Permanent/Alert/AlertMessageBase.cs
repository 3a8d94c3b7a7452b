/*
 * Abstract base for alert movie clips, with separate flags for shown, showing, focused, focusing
 * and hiding, plus a pending-focus flag and an int duration. Three start/end string pairs name the
 * show, focus and hide phases. Each phase has a protected parameterless On method for subclasses
 * and a private overload that takes the MovieClip. A Handler delegate that receives the alert
 * itself can be stored for hide completion.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Tools;

namespace UserInterface.Permanent.Alert
{
    public abstract class AlertMessageBase : MovieClip
    {
        /// <summary>
        /// Any void method with a single AlertMessageBase parameter can be assigned, including one
        /// where that parameter is optional.
        /// </summary>
        public delegate void Handler(AlertMessageBase sender);

        /// <summary>
        /// Write-only: callers can assign a handler but cannot read it back.
        /// </summary>
        public Handler HideCompleteHandler
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        private const string ShowStartFrame = "anim_start";
        private const string ShowEndFrame = "anim_end";
        private const string FocusStartFrame = "focus_start";
        private const string FocusEndFrame = "focus_end";
        private const string HideStartFrame = "hide_start";
        private const string HideEndFrame = "hide_end";

        private bool _focused;
        private bool _shown;
        private bool _hiding;
        private bool _showing;
        private bool _focusing;
        private bool _focusWhenShown;
        private Handler _hideCompleteHandler;
        private int _duration;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected AlertMessageBase()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Show(bool focusWhenShown)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Focus()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Hide()
        {
        }

        /// <summary>
        /// Write-only and virtual, so a subclass may replace the setter.
        /// </summary>
        protected virtual int Duration
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnShown()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnFocused()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnHidden()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnShown(MovieClip movie)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFocused(MovieClip movie)
        {
        }

        /// <summary>
        /// Both parameters default to null, so this can be called with no arguments as well as with
        /// a ProgressTimer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTimeUp(ProgressTimer timer = null, object param = null)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnHidden(MovieClip movie)
        {
        }
    }
}
