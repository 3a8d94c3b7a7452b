/*
 * Displays an integer amount in a single-line text box that fits its width to the text. The first
 * assignment to Amount shows the value at once. Each later change starts a one-second
 * ProgressTimer owned by this clip, whose update callback eases the shown number from the previous
 * target to the new one and reformats the text on each tick. Whenever the formatted text's length
 * changes, RealignRequested fires so a container can reposition, and AnimationEnded fires when the
 * timer completes.
 */
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Casper;
using Ixtarex.Casper.Utility;
using Ixtarex.Casper.Text;
using Ixtarex.Casper.Animation.Easing;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Shared.Menus
{
    [FastAccess("[UserInterface.dll]UserInterface.Shared.Menus.Currency")]
    public partial class Currency : MovieClip, IFastAccess
    {
        public MovieClip icon;
        public Textfield amount;
        private const uint AnimationTime = 1000;

        private readonly TextBox _amountBox;

        /// <summary>
        /// Value currently shown, which trails _amount while an animation runs; _prevAmount and
        /// _difference are that animation's start point and total change.
        /// </summary>
        private int _currentAmount;
        private int _prevAmount;
        private int _difference;
        private bool _initialized;
        private int _amount;

        //============================================================
        public delegate void CurrencyEvent(Currency sender);
        //============================================================
        public event CurrencyEvent AnimationEnded;
        public event CurrencyEvent RealignRequested;

        //============================================================
        public Currency()
        {
            MouseChildren = false;
            _amountBox = new TextBox(amount, new TextBox.Format()
            {
                WidthAdjustment = TextBox.AdjustmentType.FitToText,
                Multiline = false
            });
        }

        //============================================================
        public int Amount
        {
            get { return _amount; }
            set
            {
                // Once shown, the same value is ignored, so it neither restarts the count nor fires events.
                if (_initialized && _amount == value)
                    return;

                if (_initialized)
                {
                    // The new animation starts from the old target, not from the value shown
                    // mid-animation.
                    _prevAmount = _amount;
                    _amount = value;
                    _difference = _amount - _prevAmount;

                    //stop any ongoing animation
                    ProgressTimer.KillTimersOf(this);

                    // Passing this as the owner lets KillTimersOf cancel the timer on the next
                    // change; the last argument is handed to both callbacks, which ignore it.
                    ProgressTimer.Start(AnimationTime, CompleteCurrencyAnimation, UpdateHardCurrency, this, CurrencyBar.Elements.HardCurrency);
                }
                else
                {
                    _amount = value;
                    _initialized = true;
                    _currentAmount = value;
                    SetLanguage();
                }
            }
        }

        //============================================================
        public void SetLanguage()
        {
            string value = Strings.GlobalStrings.FormatNumber(_currentAmount);
            if (_amountBox.Text != value)
            {
                _amountBox.Text = value;
                int length = value.Length;
                // Length is the character count of the last shown text, so if the formatted number
                // grows from four to five characters a realign is requested, while same-length
                // changes request none.
                if (Length != length)
                {
                    Length = length;
                    RealignRequested?.Invoke(this);
                }
            }
        }

        //============================================================
        private void CompleteCurrencyAnimation(ProgressTimer timer, object param)
        {
            AnimationEnded?.Invoke(this);
        }

        //============================================================
        private void UpdateHardCurrency(ProgressTimer timer, object param)
        {
            // Eases from _prevAmount toward _amount and truncates toward zero: going from 100 to
            // 300 with an eased progress of 0.75 shows 0.75 * 200 + 100 = 250.
            _currentAmount = (int)(Quad.EaseOut(timer.Progress) * _difference) + _prevAmount;
            SetLanguage();
        }

        //============================================================
        public override float Width { get { return _amountBox.X + _amountBox.Width; } }
        public int Length { get; private set; }
    }
}
