/*
 * Drives a HUD jump button that shows a remaining count, a recharge clip and a level-up animation,
 * and turns touches into press and release events. A touch that begins on the button or the stage
 * records its touch id and raises ButtonPressed. The matching touch end on the stage, or removal
 * from the stage, raises ButtonReleased once. A count of zero switches the button to the disabled
 * state.
 */
using System;
using Ixtarex.Aspects;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using SharedComponents.UserInterface.Utils;
using Strings;

namespace UserInterface.Hud.Player
{
    [FastAccess]
    public class JumpButton: ActionButton
    {
        public delegate void ButtonDelegate();

        public event ButtonDelegate ButtonPressed;
        public event ButtonDelegate ButtonReleased;

        public MovieClip levelUpAnimation;
        public MovieClip recharge;
        public ConsumableCounter counter;

        private bool _pressed;
        private int _count;
        /// <summary>
        /// Stays -1 until a press records a touch id; after that, only a touch end with that id
        /// ends the press.
        /// </summary>
        private int _touchId = -1;

        public JumpButton()
        {
            MovieClipUtils.AddStops(levelUpAnimation, false);
        }

        public void Upgrade(int maximum, int level, int value)
        {
            levelUpAnimation.GotoAndPlay("anim_start");
        }
        
        public void SetValue(int value, int percent)
        {
            // Goes through the Count setter, so the stored value, the label and the disabled state
            // are refreshed together.
            Count = value;
            // The clip is hidden at zero percent; otherwise it stops on the frame numbered by
            // percent, so 40 stops on frame 40.
            recharge.Visible = percent != 0;
            recharge.GotoAndStop(percent);
        }

        public int Count
        {
            get => _count;
            set
            {
                _count = value;
                SetCount(value);
            }
        }

        public void SetCount(int amount)
        {
            counter.Count.Text = GlobalStrings.FormatNumber(amount);
            if (amount != 0)
            {
                counter.Count.Color = 0xffffff;

                // Only a disabled button is set back to normal, so any other state is kept while
                // the count stays above zero.
                if (State == "disabled")
                {
                    State = "normal";
                    ColorFilters.SetSaturation(icon, 0);
                }
            }
            else
            {
                counter.Count.Color = 0xff6367;
                State = "disabled";
                ColorFilters.SetSaturation(icon, -1);
            }
        }

        protected override void OnAddedToStage(object sender, EventArgs e)
        {
            base.OnAddedToStage(sender, e);
            TouchBegin += OnDown;
        }

        protected override void OnRemovedFromStage(object sender, EventArgs e)
        {
            base.OnRemovedFromStage(sender, e);
            // Called with no event, which skips the touch id check and releases any pending press
            // before the handler is detached.
            OnRelease();
            TouchBegin -= OnDown;
        }

        private void OnDown(object sender, TouchEventArgs e)
        {
            // A second touch while the button is pressed is ignored, so each press raises
            // ButtonPressed only once.
            if (_pressed || (e.Target != Stage && e.Target != this))
            {
                return;
            }

            _touchId = e.TouchID;
            _pressed = true;
            ButtonPressed?.Invoke();

            // The release is listened for on the stage, so lifting the finger outside the button
            // still ends the press.
            Stage.TouchEnd += OnRelease;
        }

        private void OnRelease(object sender = null, TouchEventArgs e = null)
        {
            if (!_pressed)
            {
                return;
            }

            if (e != null && e.TouchID != _touchId)
            {
                return;
            }

            _pressed = false;
            Stage.TouchEnd -= OnRelease;
            ButtonReleased?.Invoke();
        }
    }
}
