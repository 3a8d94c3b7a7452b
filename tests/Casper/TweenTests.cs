/*
 * Checks Tween against frames advanced by Frames from the CasperTest base: eased values part way
 * through, exact targets at the end, completion callbacks in finishing order, a new tween on a
 * target ending the running one, the elastic amplitude floor, yoyo repeats, and a KillAll inside a
 * callback stopping the tweens still waiting in that tick.
 */
using System.Collections.Generic;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Animation.Easing;
using Ixtarex.Engine.UI.Flash.Display;
using Xunit;

namespace Tests.Casper
{
    public class TweenTests : CasperTest
    {
        [Fact]
        public void TweensRunOnTheTickerWithTheirEasingAndEndAtTheirTargets()
        {
            var linear = new Sprite();
            var back = new Sprite { Y = 100 };
            var done = new List<object>();
            Tween.To(linear, 500, new Tween.Args { X = 200, Alpha = 0, Ease = Linear.EaseNone, OnComplete = (t, p) => done.Add(p), OnCompleteParam = "linear" });
            Tween.To(back, 500, new Tween.Args { Y = 0, Delay = 100, Ease = Back.EaseIn, OnComplete = (t, p) => done.Add(p), OnCompleteParam = "back" });

            // 15 frames of 1/60 s: half way for the linear tween; the back ease first moves away
            // from its target.
            Frames(15);
            Assert.InRange(linear.X, 95, 105);
            Assert.InRange(linear.Alpha, 0.45f, 0.55f);
            Assert.True(back.Y > 100);

            Frames(30);
            Assert.Equal(200, linear.X);
            Assert.Equal(0, linear.Alpha);
            Assert.Equal(0, back.Y);
            // After 45 frames, 750 ms, both are done: the linear tween ended at 500 ms and the
            // back tween at its 100 ms delay plus 500, so the callbacks ran in that order with
            // their params.
            Assert.Equal(new object[] { "linear", "back" }, done);

            // A new tween on the same target replaces the running one.
            var first = Tween.To(linear, 500, new Tween.Args { X = 0 });
            Tween.To(linear, 100, new Tween.Args { Y = 50, Ease = Bounce.EaseOut });
            Frames(10);
            Assert.True(first.IsComplete);
            Assert.Equal(50, linear.Y);
            // X stays 200 because the first tween is completed before any frame moves it.
            Assert.Equal(200, linear.X);

            // An elastic ease of an amplitude below 1 eases as one of amplitude 1.
            var elastic = new Sprite();
            var elasticOne = new Sprite();
            Tween.To(elastic, 500, new Tween.Args { X = 100, Ease = new ElasticEaseOut(0.5f).Ease });
            Tween.To(elasticOne, 500, new Tween.Args { X = 100, Ease = new ElasticEaseOut().Ease });
            Frames(5);
            Assert.Equal(elasticOne.X, elastic.X);

            // A yoyo plays its repeat backwards, back to where it began.
            var repeats = 0;
            var furthest = 0f;
            var yoyo = Tween.To(back, 100, new Tween.Args { X = 10, Repeat = 1, UseYoyo = true, OnRepeat = (t, p) => repeats++, OnUpdate = (t, p) => furthest = System.Math.Max(furthest, back.X) });
            // 14 frames are about 233 ms, more than the 200 ms of the forward run and its reversed
            // repeat, so X has come back to 0 after peaking at 10.
            Frames(14);
            Assert.True(yoyo.IsComplete);
            Assert.Equal(0, back.X);
            Assert.Equal(1, repeats);
            Assert.Equal(10, furthest);
        }

        [Fact]
        public void ACallbackThatKillsAllTweensEndsTheTick()
        {
            var slow = new Sprite();
            var fast = new Sprite();
            Tween.To(slow, 500, new Tween.Args { X = 100 });
            Tween.To(fast, 50, new Tween.Args { X = 100, OnComplete = (t, p) => Tween.KillAll() });

            // 10 frames are about 167 ms: the 50 ms tween finishes and kills all, so the 500 ms
            // tween stops short.
            Frames(10);
            Assert.Equal(100, fast.X);
            Assert.True(slow.X < 100);
        }
    }
}
