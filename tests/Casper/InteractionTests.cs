/*
 * Drives ClipButton, ScrollPane and ScrollBar through touches sent to the stage and frames
 * advanced by the shared test base. Box gives each widget a filled area that touches can hit. The
 * tests check pressed and disabled states, which lifts count as taps, how scrolling and dragging
 * move content, and where a scroll bar's knob and value end up.
 */
using System.Collections.Generic;
using Ixtarex.Casper.Display;
using Ixtarex.Casper.Interaction;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Xunit;
using TouchType = Ixtarex.Engine.UI.Flash.Display.TouchEventArgs.TouchType;

namespace Tests.Casper
{
    public class InteractionTests : CasperTest
    {
        /// <summary>
        /// A white filled rectangle, so the sprite has an area for hit tests to find.
        /// </summary>
        private static Sprite Box(float width, float height)
        {
            var sprite = new Sprite();
            sprite.Graphics.BeginFill(0xFFFFFF);
            sprite.Graphics.DrawRect(0, 0, width, height);
            sprite.Graphics.EndFill();
            return sprite;
        }

        [Fact]
        public void ClipButtonsFireOnTapWhileEnabled()
        {
            var button = Stage.AddChild(new ClipButton { X = 100, Y = 100 });
            button.AddChild(Box(80, 40));
            var taps = new List<string>();
            // The handler records the type of the tap's Target and the stage point, so the
            // assertion shows the tap lands on the inner Sprite at the lift point.
            button.TouchTap += (sender, e) => taps.Add(e.Target.GetType().Name + " " + e.StageX + "," + e.StageY);

            // The point 120,110 is inside the 80x40 box placed at 100,100.
            Stage.SendTouch(TouchType.TOUCH_BEGIN, new Vector2(120, 110));
            Assert.True(button.Pressed);
            Assert.Equal(Button.StatePressed, button.State);
            Stage.SendTouch(TouchType.TOUCH_END, new Vector2(121, 111));
            Assert.False(button.Pressed);
            Assert.Equal(Button.StateNormal, button.State);
            Assert.Equal(new[] { "Sprite 121,111" }, taps);

            // Lifted away from the button: no tap.
            Stage.SendTouch(TouchType.TOUCH_BEGIN, new Vector2(120, 110));
            Stage.SendTouch(TouchType.TOUCH_END, new Vector2(300, 300));
            Assert.Single(taps);

            button.Enabled = false;
            Assert.Equal(Button.StateDisabled, button.State);
            // Once the button is disabled, Stage.Tap reports false, and touches inside it add no
            // tap either.
            Assert.False(Stage.Tap(button));
            Stage.SendTouch(TouchType.TOUCH_BEGIN, new Vector2(120, 110));
            Stage.SendTouch(TouchType.TOUCH_END, new Vector2(120, 110));
            Assert.Single(taps);
        }

        [Fact]
        public void ScrollPanesAndScrollBarsScrollTheirContent()
        {
            var content = Box(200, 1000);
            var pane = Stage.AddChild(new ScrollPane(content));
            var updates = 0;
            pane.Updated += sender => updates++;

            pane.Refresh();
            // Scrolling to 1 puts content.Y at -900, so the scrollable range is 900, and 0.5 gives
            // -450.
            pane.ScrollY = 0.5f;
            Assert.Equal(-450, content.Y);
            pane.SetScroll(0, 1, false);
            Assert.Equal(-900, content.Y);
            pane.SetScroll(0, 0, false);

            // A drag moves the content with the finger on the ticks; a tap at its end is no tap.
            var taps = 0;
            content.TouchTap += (sender, e) => taps++;
            Stage.SendTouch(TouchType.TOUCH_BEGIN, new Vector2(100, 80));
            Stage.SendTouch(TouchType.TOUCH_MOVE, new Vector2(100, 60));
            Stage.SendTouch(TouchType.TOUCH_MOVE, new Vector2(100, 20));
            // After one frame the content has followed the finger by 40, although the finger rose
            // 60 from where it began. The assertion pins that figure.
            Frames(1);
            Assert.Equal(-40, content.Y);
            Stage.SendTouch(TouchType.TOUCH_END, new Vector2(100, 20));
            // Sixty frames after release let the content keep moving. It stays within the scroll
            // range, the drag keeps the lift from counting as a tap on the content, and Updated
            // fires more than three times.
            Frames(60);
            Assert.Equal(0, taps);
            Assert.InRange(content.Y, -900, -40);
            Assert.True(updates > 3);

            // The scroll bar's knob follows a touch on the bar and sets the value.
            var bar = Stage.AddChild(new ScrollBar(ProgressBar.Direction.Horizontal, Box(1, 30), Box(300, 30), null, null, Box(30, 30)) { Y = 500 });
            var completed = 0;
            bar.Completed += sender => completed++;
            Stage.SendTouch(TouchType.TOUCH_BEGIN, new Vector2(225, 515));
            Stage.SendTouch(TouchType.TOUCH_END, new Vector2(225, 515));
            Frames(30);
            Assert.Equal(210f / 270, bar.Value, 3);
            Assert.Equal(210, bar.GetChildAt(2).X, 1);
            Assert.Equal(1, completed);
        }
    }
}
