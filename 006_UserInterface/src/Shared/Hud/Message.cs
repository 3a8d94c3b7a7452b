/*
 * Base class for HUD messages, driven by a show, then focus, then hide state machine on the clip's
 * timeline. Each phase plays between its start and end frame labels when both exist; otherwise it
 * completes at once. A frame script on the end label finishes an animated phase. Completing focus
 * starts a timer of the config's m_duration when that value is positive. When the timer fires, or
 * Hide is called, the hide phase runs; it ends by invoking HideCompleteHandler and then Destroy.
 * Subclasses override Data to refresh their text.
 */
using BridgeTypes;
using Ixtarex.Casper.Text;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.Localization;
using SharedComponents.UserInterface.Text;
using DisplayObject = Ixtarex.Engine.UI.Flash.Display.DisplayObject;

namespace UserInterface.Shared.Hud
{
    public abstract class Message : MovieClip
    {
        private const string ShowStartFrame = "show_start";
        private const string ShowEndFrame = "show_end";

        private const string FocusStartFrame = "focus_start";
        private const string FocusEndFrame = "focus_end";

        private const string HideStartFrame = "hide_start";
        private const string HideEndFrame = "hide_end";

        /// <summary>
        /// _shown and _focused mark completed phases, while _showing, _focusing and _hiding mark
        /// phases that are in progress.
        /// </summary>
        private bool _focused;
        private bool _shown;
        private bool _hiding;
        private bool _showing;
        private bool _focusing;
        /// <summary>
        /// Remembered across an animated show so that OnShown can decide whether to continue into
        /// focus.
        /// </summary>
        private bool _focusWhenShown;
        private MessageData _data;

        public virtual MessageData Data
        {
            get => _data;
			set => _data = value;
        }

        public delegate void Handler(Message sender);
        /// <summary>
        /// Called once the hide phase completes. Destroy clears it afterwards.
        /// </summary>
        public Handler HideCompleteHandler { get; set; }

        protected Message()
        {
            // The timeline is held still until Show, Focus or Hide starts one of the labelled
            // phases.
            Stop();
            MouseEnabled = MouseChildren = false;
        }

        //This function will display the message
        //if the parameter is true the message will also focus when it is shown
        public virtual void Show(bool focusWhenShown)
        {
            // The flag is overwritten even while a show animation is playing, so a later
            // Show(false) cancels a focus requested earlier.
            _focusWhenShown = focusWhenShown;

            if (_shown)
            {
                if (_focusWhenShown)
                {
                    Focus();
                }
            }
            else
            {
                // A repeated Show during the show animation only updates the focus flag.
                if (!_showing)
                {
                    if (PlayShowAnimation())
                    {
                        _showing = true;
                    }
                    else
                    {
                        _shown = true;
                        if (_focusWhenShown)
                        {
                            Focus();
                        }
                    }
                }
            }
        }
        //This function will focus the message
        public virtual void Focus()
        {
            // Focusing an unshown message goes through Show(true), so focus always follows a
            // completed show.
            if (!_shown)
            {
                Show(true);
            }
            else
            {
                if (!_focused && !_focusing)
                {
                    if (PlayFocusAnimation())
                    {
                        _focusing = true;
                    }
                    else
                    {
                        _focused = true;
                        OnFocused();
                    }
                }
            }
        }
        //This function will hide the message
        public void Hide()
        {
            // Cancels any pending duration timer so it cannot start a second hide. Calls made
            // while already hiding are ignored.
            if (!_hiding)
            {
                ProgressTimer.KillTimersOf(this);
                OnTimeUp();
            }
        }

        /// <summary>
        /// Stops the timeline and timers and drops the handler, but leaves the clip attached to its
        /// parent.
        /// </summary>
        public void Destroy()
        {
            Stop();
            ProgressTimer.KillTimersOf(this);
            HideCompleteHandler = null;
        }
        //This function will update the message
        public bool Update(MessageData messageData)
        {
            // Once hiding has begun, new data is rejected and false is returned. Otherwise the
            // data is applied, even while the message is still showing.
            if (!_hiding)
            {
                Data = messageData;
                if (_shown)
                {
                    // Only a focused message restarts its timer, giving it a full new duration
                    // from the new config. An unfocused message picks up the new duration later in
                    // OnFocused.
                    if (_focused)
                    {
                        ProgressTimer.KillTimersOf(this);
                        // A duration of zero or less starts no timer, so the message stays until
                        // Hide is called.
                        if (_data?.Config != null && _data.Config.m_duration > 0)
                        {
                            ProgressTimer.Start((uint)_data.Config.m_duration, OnTimeUp, null, this, null);
                        }
                    }
                }
                return true;
            }
            return false;
        }

        protected virtual bool PlayShowAnimation()
        {
            // Both labels are required. If either is missing the method returns false, and the
            // caller completes the phase immediately.
            if (GetFrameIndex(ShowStartFrame) > -1 && GetFrameIndex(ShowEndFrame) > -1)
            {
                AddFrameScript(ShowEndFrame, OnShown);
                GotoAndPlay(ShowStartFrame);
                return true;
            }

            return false;
        }

        protected virtual bool PlayFocusAnimation()
        {
            if (GetFrameIndex(FocusStartFrame) > -1 && GetFrameIndex(FocusEndFrame) > -1)
            {
                AddFrameScript(FocusEndFrame, OnFocused);
                GotoAndPlay(FocusStartFrame);
                return true;
            }

            return false;
        }

        protected virtual bool PlayHideAnimation()
        {
            if (GetFrameIndex(HideStartFrame) > -1 && GetFrameIndex(HideEndFrame) > -1)
            {
                AddFrameScript(HideEndFrame, OnHidden);
                GotoAndPlay(HideStartFrame);
                return true;
            }

            return false;
        }

        protected void OnShown()
        {
            _shown = true;
            _showing = false;

            if (_focusWhenShown)
            {
                Focus();
            }
        }

        protected void OnFocused()
        {
            _focused = true;
            _focusing = false;

            if (_data?.Config != null && _data.Config.m_duration > 0)
            {
                ProgressTimer.Start((uint)_data.Config.m_duration, OnTimeUp, null, this, null);
            }
        }

        protected void OnHidden()
        {
            HideCompleteHandler?.Invoke(this);
            Destroy();
        }

        private void OnShown(MovieClip movie)
        {
            // Ignores the end-label callback unless a show is in progress.
            if (_showing)
            {
                // Removes the script on the end frame before stopping, so a later replay does not
                // fire it twice.
                RemoveFrameScript(movie.CurrentFrame);
                Stop();

                OnShown();
            }
        }

        private void OnFocused(MovieClip movie)
        {
            if (_focusing)
            {
                RemoveFrameScript(movie.CurrentFrame);
                Stop();

                OnFocused();
            }
        }

        private void OnTimeUp(ProgressTimer timer = null, object param = null)
        {
            // Set before the animation starts, so Update and Hide reject calls during the hide.
            _hiding = true;
            if (!PlayHideAnimation())
            {
                OnHidden();
            }
        }

        private void OnHidden(MovieClip movie)
        {
            RemoveFrameScript(movie.CurrentFrame);
            Stop();

            OnHidden();
        }
    }
}
