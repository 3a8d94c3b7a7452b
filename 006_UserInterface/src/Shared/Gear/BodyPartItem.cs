/*
 * Displays one body part card as a selectable gear tile, greying it out and counting down while it
 * is locked. SetData must run before Running is set to true, because the tick handler and BodyPart
 * both read the stored card. Running subscribes UpdateRemainingTime to the shared Ticker. Each
 * tick derives whole seconds left from the stopwatch against the time captured in SetData. At
 * zero, the tick handler marks the card unlocked, hides the lock texts and enables the button;
 * SetTimer refreshes the countdown text only while the card is still locked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Casper.Debug;
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Animation;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.Localization;
using StrEnumerator = System.Collections.Generic.IEnumerator<object>;
using StrEx = System.Collections.Generic.IEnumerable<object>;
namespace UserInterface.Shared.Gear
{
    public class BodyPartItem : ClipButton, IFastAccess
    {
        public MovieClip icon;
        public MovieClip background;
        public MovieClip selectedOutline;
        public MovieClip rarity;

        public LockedText unlock;
        public TimerText timer;
        public ItemName itemName;

        /// <summary>
        /// Measures real time since SetData, so the countdown does not depend on how often the
        /// Ticker fires.
        /// </summary>
        private readonly System.Diagnostics.Stopwatch _stopwatch;
        /// <summary>
        /// Seconds left when SetData ran; this is the fixed starting point that elapsed time is
        /// subtracted from.
        /// </summary>
        private int _runningTime;
        private BridgeTypes.BodyPartCard _data;
        private bool _running;

        public BodyPartItem()
            : base(60)
        {
            _stopwatch = new System.Diagnostics.Stopwatch();

            rarity.Stop();
            background.Stop();
            icon.Stop();

            ClipsContainer = this;
            unlock.Text = Strings.Gear.MessageLocked.GetLocalizedString();
            timer.Text = Strings.Gear.MessageBodyPartLocked.GetLocalizedString();
        }
        
        public DBGame.BodyPart BodyPart
        {
            get { return _data.bodyPart; }
        }

        /// <summary>
        /// Reports the background's width scaled by ScaleX, so the background defines the tile's
        /// layout size.
        /// </summary>
        public override float Width
        {
            get { return background.Width * ScaleX; }
        }

        public void SetData(BridgeTypes.BodyPartCard data)
        {
            _data = data;
            background.GotoAndStop(_data.bodyPart.m_rarity.ToString());
            rarity.GotoAndStop(_data.bodyPart.m_rarity.ToString());
            icon.GotoAndStop(_data.bodyPart.m_defaultIconName);
            unlock.Visible = !_data.unlocked;
            timer.Visible = !_data.unlocked;

			itemName.Text = new Ixtarex.Engine.LocId(_data.bodyPart.m_title).GetLocalizedString();

            // Saturation is first reset to 0 so a reused tile that showed a locked card does not
            // keep the grey look after getting an unlocked one.
            ColorFilters.SetSaturation(icon, 0);
            ColorFilters.SetSaturation(background, 0);
            ColorFilters.SetSaturation(rarity, 0);
            if (!_data.unlocked)
            {
                timer.Visible = true;
                unlock.Visible = true;
                _runningTime = _data.timeLeft;
                // Restart zeroes and starts the stopwatch, so elapsed time counts from the moment
                // timeLeft was read.
                _stopwatch.Restart();

                ColorFilters.SetSaturation(icon, -1);
                ColorFilters.SetSaturation(background, -1);
                ColorFilters.SetSaturation(rarity, -1);
            }
            else
            {
                _stopwatch.Stop();
            }
            // The button is clickable only for unlocked cards and is enabled later by the tick
            // handler when the countdown ends.
            Enabled = data.unlocked;
        }

        public override bool Selected
        {
            set
            {
                base.Selected = value;
                selectedOutline.Visible = value;
            }
        }

        public bool Running
        {
            get { return _running; }
            set
            {
                // Guards against adding UpdateRemainingTime to Tick twice, which would run the
                // handler twice per tick.
                if (_running == value) return;
                _running = value;
                if (_running)
                {
                    _stopwatch.Start();
                    Ticker.Instance.Tick += UpdateRemainingTime;
                }
                else
                {
                    _stopwatch.Stop();
                    Ticker.Instance.Tick -= UpdateRemainingTime;
                }
            }
        }

        private void UpdateRemainingTime(object sender, EventArgs e)
        {
            if (!_data.unlocked)
            {
                int time;
                // Elapsed time is in milliseconds, so seconds are scaled up to compare. For
                // example, with 90 s and 30 500 ms elapsed, time is 90 - 30 = 60, because integer
                // division drops the 500 ms; at 90 000 ms or more the card unlocks.
                if (_runningTime * 1000 > _stopwatch.ElapsedMilliseconds)
                {
                    time = (int)(_runningTime - _stopwatch.ElapsedMilliseconds / 1000);
                }
                else
                {
                    time = 0;
                    _stopwatch.Stop();
                    _data.unlocked = true;
                    unlock.Visible = false;
                    timer.Visible = false;
                    this.Enabled = true;
                }

                // Returns early when the whole-second value is unchanged, so the text is rebuilt
                // about once per second instead of on every tick.
                if (_data.timeLeft == time) return;
                _data.timeLeft = time;
                SetTimer();
            }
        }

        private void SetTimer()
        {
            if (!_data.unlocked)
            {
                timer.Text = Strings.GlobalStrings.FormatShortTime(_data.timeLeft);
            }
        }
    }
}
