/*
 * Exercises ProgressTimer's static helpers and instances, and the ColorFilters helpers, on frames
 * stepped by the shared test base. The timer tests check progress reports, single completion,
 * killing timers by owner, KillAll from inside a handler, and killing a timer during its wait. The
 * filter test checks which ColorTransform fields a tint sets, and that each colour filter replaces
 * the sprite's single filter.
 */
using System.Collections.Generic;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Filters;
using Xunit;

namespace Tests.Casper
{
    public class UtilityTests : CasperTest
    {
        [Fact]
        public void ProgressTimersReportProgressAndCompleteOnce()
        {
            var progress = new List<float>();
            var completed = new List<object>();
            var owner = new object();
            // Two timers are started: a 100 ms one with completion and progress handlers and no
            // owner, and a 50 ms delayed call owned by owner. Killing by owner after two frames,
            // about 33 ms, stops only the delayed call.
            ProgressTimer.Start(100, (t, p) => completed.Add(p), (t, p) => progress.Add(t.Progress), null, "done");
            ProgressTimer.DelayedCall(50, (t, p) => completed.Add(p), owner, "killed");
            Frames(2);
            ProgressTimer.KillTimersOf(owner);
            Frames(10);

            Assert.Equal(new object[] { "done" }, completed);
            // Progress starts at 0, ends at exactly 1, and rises between reports.
            Assert.Equal(0, progress[0]);
            Assert.Equal(1, progress[progress.Count - 1]);
            Assert.True(progress[3] > progress[2]);
        }

        [Fact]
        public void ATimerHandlerThatKillsAllTimersEndsTheTick()
        {
            var completed = new List<object>();
            // The fast timer's handler kills all timers, so the slow one never completes, even
            // though 40 frames (about 667 ms) outlast its 500 ms.
            ProgressTimer.Start(500, (t, p) => completed.Add(p), null, null, "slow");
            ProgressTimer.Start(50, (t, p) => { completed.Add(p); ProgressTimer.KillAll(); }, null, null, "fast");

            Frames(40);
            Assert.Equal(new object[] { "fast" }, completed);
        }

        [Fact]
        public void KillingAWaitingTimerStopsItsDelayedStart()
        {
            var ended = new List<object>();
            var killed = new ProgressTimer(20);
            var runs = new ProgressTimer(20);
            killed.OnTimerEnd += (t, p) => ended.Add(t);
            runs.OnTimerEnd += (t, p) => ended.Add(t);
            // Both timers are started the same way. The one killed after a frame never raises
            // OnTimerEnd, while the other ends normally.
            killed.Start(30);
            runs.Start(30);
            Frames(1);
            killed.Kill();
            Frames(10);

            Assert.Equal(new object[] { runs }, ended);
        }

        [Fact]
        public void ColourFiltersSetTheTransformOrTheColourMatrix()
        {
            var sprite = new Sprite();
            // Tinting with 0xFF8000 at 0.5 halves each channel's multiplier and adds half of the
            // tint's channel value as an offset: 255 * 0.5 = 127.5 for red, 0x80 = 128 gives 64
            // for green, 0 for blue. Alpha is left at 1.
            ColorFilters.SetTint(sprite, 0xFF8000, 0.5f);
            Assert.Equal(0.5f, sprite.ColorTransform.red.X);
            Assert.Equal(127.5f, sprite.ColorTransform.red.Y);
            Assert.Equal(64f, sprite.ColorTransform.green.Y);
            Assert.Equal(0f, sprite.ColorTransform.blue.Y);
            Assert.Equal(1f, sprite.ColorTransform.alpha.X);

            // Full desaturation: each channel takes the grey weights of red, green and blue.
            ColorFilters.SetSaturation(sprite, -1);
            var filter = Assert.IsType<ColorMatrixFilter>(Assert.Single(sprite.Filters));
            // Red's weight appears in more than one column of the first row, so each output
            // channel mixes red by the same amount.
            Assert.Equal(0.212671f, filter.Matrix.Row1.X, 5);
            Assert.Equal(0.212671f, filter.Matrix.Row1.Y, 5);
            Assert.Equal(0.71516f, filter.Matrix.Row2.Z, 5);
            Assert.Equal(1f, filter.Matrix.Row4.W, 5);

            // Brightness replaces the saturation filter rather than adding a second one. It keeps
            // the scale at 1 and puts 0.2 in Matrix4.
            ColorFilters.SetBrightness(sprite, 0.2f);
            filter = Assert.IsType<ColorMatrixFilter>(Assert.Single(sprite.Filters));
            Assert.Equal(1f, filter.Matrix.Row1.X, 5);
            Assert.Equal(0.2f, filter.Matrix4.X, 5);
        }
    }
}
