/*
 * Tests a menu stack that runs on the engine's frames. The constructor registers three menu types
 * on one sprite layer, sets 300 ms tweens and logs every StackChanged event. Each test then pushes
 * and pops menus, runs frames, and checks which menu is on top, which menus are parented,
 * finalized or playing, whether the stack is busy, and the event log. A menu class defined here
 * checks how a menu that stops during Hide is aligned when it is shown again.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Casper.Navigation;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine;
using UserInterface.Core.Config;
using UserInterface.Loading.Connection;
using UserInterface.Loading.Return;
using UserInterface.Menus.Customization.CareerCustomization;
using Xunit;

namespace Tests.Casper
{
    /// <summary>The game's menus on a stack: the loading screens show and hide at once, a MenuPlus menu slides in
    /// and out for 300 ms before it triggers Shown or Hidden.</summary>
    public class MenuStackTests : CasperTest
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test starts with an empty stack,
        /// layer and log.
        /// </summary>
        private readonly MenuStack _stack = new MenuStack();
        private readonly Sprite _layer = new Sprite();
        /// <summary>
        /// Each entry is "Type Old&gt;New Param". A missing menu or parameter leaves its part
        /// empty, as in "&gt;ConnectionScreen first" for the first push.
        /// </summary>
        private readonly List<string> _changes = new List<string>();

        public MenuStackTests()
        {
            Stage.AddChild(_layer);
            foreach (var type in new[] { typeof(ConnectionScreen), typeof(ME_CC_Menu), typeof(ReturnScreen) })
            {
                FlashEngine.Instance.GetFile("Menu/Swf/" + type.Name + ".swf");
                _stack.RegisterMenuType(type, _layer);
            }
            // At 60 frames a second, 300 ms is 18 frames. The waits of 20 and 21 frames below are
            // sized to cover one slide-in and one slide-out.
            TweenAnimations.TweenTime = 300;
            TweenAnimations.TweenHideTime = 300;
            _stack.StackChanged += (sender, e) =>
                _changes.Add(e.Type + " " + e.OldTopMenu?.GetType().Name + ">" + e.NewTopMenu?.GetType().Name + " " + e.Param);
        }

        [Fact]
        public void PushPopAndPopAllAboveFadeMenusInAndOut()
        {
            _stack.Push(typeof(ConnectionScreen), "first");
            var plain = Assert.IsType<ConnectionScreen>(_stack.Top);
            Assert.Same(_layer, plain.Parent);
            Assert.Same(_stack, plain.MenuStack);
            Assert.True(plain.content.IsPlaying);
            // The plain screen shows at once, but the stack stays busy until one frame has run.
            Assert.True(_stack.Busy);
            Frames(1);
            Assert.False(_stack.Busy);
            Assert.True(plain.Finalized);

            // The sliding menu waits for the plain one to fade out, and the stack stays busy until
            // it is shown: the pop asked for meanwhile waits in the queue.
            _stack.Push(typeof(ME_CC_Menu), 42);
            Frames(1);
            var animated = Assert.IsType<ME_CC_Menu>(_stack.Top);
            Assert.Null(plain.Parent);
            Assert.False(plain.content.IsPlaying);
            Assert.Same(_layer, animated.Parent);
            _stack.Pop();
            Assert.Equal(2, _stack.Count);
            Assert.True(_stack.Busy);

            // After 20 frames the 18-frame slide-in is done and the queued pop has run. The count
            // is 1, but the popped menu stays on the layer while it slides out.
            Frames(20);
            Assert.True(animated.Finalized);
            Assert.Equal(1, _stack.Count);
            Assert.Same(_layer, animated.Parent);
            // These 21 frames cover the 18-frame slide-out, after which the menu is removed and
            // the plain screen is back on top.
            Frames(21);
            Assert.Null(animated.Parent);
            Assert.Same(plain, _stack.Top);
            Assert.Same(_layer, plain.Parent);
            Assert.False(_stack.Busy);

            // Menus between the target and the top go without a fade; the top fades out.
            _stack.Push(typeof(ReturnScreen));
            // The fourth argument is the menu's name, not the parameter, so these pushes log an
            // empty parameter.
            _stack.Push(typeof(ConnectionScreen), null, null, "second");
            _stack.Push(typeof(ConnectionScreen), null, null, "third");
            Frames(6);
            Assert.Equal(4, _stack.Count);
            var third = _stack.Top;
            Assert.Equal("third", third.Name);
            // The "second" ConnectionScreen is dropped without a fade, so the count falls to 2 at
            // once while "third" is still on the layer fading out.
            _stack.PopAllAbove(typeof(ReturnScreen), null, "back");
            Assert.Equal(2, _stack.Count);
            Assert.Same(_layer, third.Parent);
            Frames(2);
            var other = Assert.IsType<ReturnScreen>(_stack.Top);
            Assert.Equal(2, _stack.Count);
            Assert.Null(third.Parent);
            Assert.Same(_layer, other.Parent);
            Assert.True(other.character.IsPlaying);
            // ME_CC_Menu is not on the stack, so asking to pop down to it throws.
            Assert.Throws<ArgumentException>(() => _stack.PopAllAbove(typeof(ME_CC_Menu)));

            Assert.Equal(new[]
            {
                "Push >ConnectionScreen first", "Push ConnectionScreen>ME_CC_Menu 42", "Pop ME_CC_Menu>ConnectionScreen ",
                "Push ConnectionScreen>ReturnScreen ", "Push ReturnScreen>ConnectionScreen ", "Push ConnectionScreen>ConnectionScreen ",
                "Pop ConnectionScreen>ReturnScreen back",
            }, _changes);
        }

        [Fact]
        public void PopAllAboveAskedForDuringATransitionKeepsItsParameter()
        {
            _stack.Push(typeof(ConnectionScreen));
            _stack.Push(typeof(ReturnScreen));
            Assert.True(_stack.Busy);
            // This is asked while the ReturnScreen push is still in transition. The "back"
            // parameter has to survive the wait and appear in the final Pop entry.
            _stack.PopAllAbove(typeof(ConnectionScreen), null, "back");
            Frames(4);
            Assert.IsType<ConnectionScreen>(_stack.Top);
            Assert.Equal("Pop ReturnScreen>ConnectionScreen back", _changes[_changes.Count - 1]);
        }

        /// <summary>Stops in its Hide and shows without the base Show, as HomeMenu does.</summary>
        private class StoppingMenu : Menu
        {
            public readonly Sprite Box = new Sprite();

            public StoppingMenu() { AddChild(Box); }

            public override void SetLanguage() { }

            protected override void Resize(float width, float height, float widthDifference, float heightDifference)
            {
                Align(Box, HorizontalAlignment.Left);
            }

            protected override void Show(Type previousMenu = null) { TriggerShown(); }

            /// <summary>
            /// Reports stopped and then hidden in one call, with no tween between them.
            /// </summary>
            protected override void Hide(Type nextMenu = null) { TriggerStopped(); TriggerHidden(); }
        }

        [Fact]
        public void AStoppedMenuRealignsOnItsNextVisit()
        {
            var menu = new StoppingMenu();
            _layer.AddChild(menu);
            menu.StartFadeOutLong();
            menu.Remove();
            _layer.AddChild(menu);
            menu.StartFadeInLong();
            // At 1920 wide, the 1280 wide design starts 320 in.
            menu.SetSize(1920, 1080);
            // (1920 - 1280) / 2 = 320, so the box is aligned again even though the menu stopped
            // during its last Hide.
            Assert.Equal(320, menu.Box.X);
        }

        [Fact]
        public void PopAllPopsTheGamesMenus()
        {
            _stack.Push(typeof(ConnectionScreen));
            _stack.Push(typeof(ReturnScreen));
            Frames(4);
            // With two menus pushed, six frames are enough to empty both the stack and the layer
            // and leave the stack idle.
            _stack.PopAll();
            Frames(6);
            Assert.Equal(0, _stack.Count);
            Assert.False(_stack.Busy);
            Assert.Empty(_layer.Children);
        }
    }
}
