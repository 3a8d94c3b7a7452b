/*
 * Shows a level number, a value/needed fraction and two bars. SetValues stores the numbers and
 * draws the static state, setting blueBar's frame from the ratio. StartConsuming hides blueBar,
 * plays greenBar and hooks SyncValue to the ticker so the fraction counts down with greenBar's
 * frame. StopConsuming unhooks it and redraws blueBar. When greenBar reaches "progress_end", this
 * clip jumps to "normal".
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Animation;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Strings;
using System;
namespace UserInterface.Menus.ChestContents
{
    public class Progress : MovieClip
    {
        public QuantityText quantity;

        public MovieClip blueBar;

        public MovieClip greenBar;

        public MovieClip levelBacking;

        public Textfield currentLevel;

        private int _value;

        private int _needed;

        /// <summary>
        /// Keeps the ticker subscription to at most one, however often StartConsuming is called.
        /// </summary>
        private bool _consuming;

        public Progress()
        {
            Stop();
            blueBar.Stop();
            greenBar.Stop();
            greenBar.AddFrameScript("progress_end", delegate(MovieClip movie)
            {
                movie.Stop();
                GotoAndStop("normal");
            });
        }

        public void Reset()
        {
            blueBar.GotoAndStop(0);
            greenBar.GotoAndStop(0);
            GotoAndStop("animation");
        }

        public void SetValues(int level, int value, int? needed)
        {
            _value = value;
            // A null needed keeps the previous _needed, which starts at 0.
            if (needed.HasValue)
            {
                _needed = needed.Value;
            }
            currentLevel.Text = level.ToString();
            // "MAX" shows only when value and needed are both zero.
            quantity.Text = ((_value == 0 && _needed == 0) ? "MAX" : ((string)GlobalStrings.FormatFraction(_value, _needed)));
            // Frames run backwards: with 101 frames, value 25 and needed 100, the frame is 100 -
            // 100*25/100 = 75. A needed of 0 gives frame 0 and avoids dividing by zero.
            blueBar.GotoAndStop(_needed == 0 ? 0 : blueBar.TotalFrames - 1 - (blueBar.TotalFrames - 1) * _value / _needed);
        }

        public void StartConsuming()
        {
            GotoAndStop("animation");
            greenBar.GotoAndPlay("progress_start");
            blueBar.Visible = false;
            if (!_consuming)
            {
                _consuming = true;
                Ticker.Instance.Tick += SyncValue;
            }
        }

        public void StopConsuming()
        {
            if (_consuming)
            {
                _consuming = false;
                Ticker.Instance.Tick -= SyncValue;
                blueBar.GotoAndStop(_needed == 0 ? 0 : blueBar.TotalFrames - 1 - (blueBar.TotalFrames - 1) * _value / _needed);
                blueBar.Visible = true;
            }
        }

        private void SyncValue(object sender, EventArgs eventArgs)
        {
            // With value 30, needed 50, 11 frames and frame 5, this shows 30 - 50*5/10 = 5.
            int value = _value - _needed * greenBar.CurrentFrame / (greenBar.TotalFrames - 1);
            quantity.Text = (string)GlobalStrings.FormatFraction(value, _needed);
        }
    }
}
