using System;
using System.Collections.Generic;
using Ixtarex.Casper.Navigation;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;
using Xunit;

namespace Tests.Casper
{
    public class MenuStackTests : CasperTest
    {
        /// <summary>A menu that shows and hides at once, through the base Show and Hide.</summary>
        public class PlainMenu : Menu
        {
            public readonly List<string> Calls = new List<string>();

            /// <summary>A child of the menu's symbol, there before the constructor body runs.</summary>
            public MovieClip content;

            public PlainMenu()
            {
                content.Stop();
                OnPush = param => Calls.Add("push " + param);
            }

            public override void SetLanguage() { Calls.Add("language"); }

            protected override void Resize(float width, float height, float widthDifference, float heightDifference) { }

            protected override void Show(Type previousMenu = null)
            {
                base.Show(previousMenu);
                Calls.Add("show");
            }

            protected override void Hide(Type nextMenu = null)
            {
                base.Hide(nextMenu);
                Calls.Add("hide");
            }
        }

        /// <summary>A menu that animates for 300 ms each way before it triggers Shown or Hidden.</summary>
        public class AnimatedMenu : PlainMenu
        {
            protected override void Show(Type previousMenu = null)
            {
                Calls.Add("show");
                ProgressTimer.Start(300, (timer, param) => TriggerShown());
            }

            protected override void Hide(Type nextMenu = null)
            {
                Calls.Add("hide");
                ProgressTimer.Start(300, (timer, param) => { base.Hide(nextMenu); TriggerHidden(); });
            }
        }

        public class OtherMenu : PlainMenu
        {
        }

        private readonly MenuStack _stack = new MenuStack();
        private readonly Sprite _layer = new Sprite();
        private readonly List<string> _changes = new List<string>();

        public MenuStackTests()
        {
            Stage.AddChild(_layer);
            _stack.RegisterMenuType(typeof(PlainMenu), _layer);
            _stack.RegisterMenuType(typeof(AnimatedMenu), _layer);
            _stack.RegisterMenuType(typeof(OtherMenu), _layer);
            _stack.StackChanged += (sender, e) =>
                _changes.Add(e.Type + " " + e.OldTopMenu?.GetType().Name + ">" + e.NewTopMenu?.GetType().Name + " " + e.Param);
        }

        [Fact]
        public void PushPopAndPopAllAboveFadeMenusInAndOut()
        {
            _stack.Push(typeof(PlainMenu), "first");
            var plain = Assert.IsType<PlainMenu>(_stack.Top);
            Assert.Same(_layer, plain.Parent);
            Assert.Same(_stack, plain.MenuStack);
            Assert.Same(plain.content, plain.GetChildByName("content"));
            Assert.Equal(new[] { "language", "push first", "show" }, plain.Calls);
            Assert.True(_stack.Busy);
            Frames(1);
            Assert.False(_stack.Busy);
            Assert.True(plain.Finalized);

            // The animated menu waits for the plain one to fade out, and the stack stays busy until
            // it is shown: the pop asked for meanwhile waits in the queue.
            _stack.Push(typeof(AnimatedMenu), 42);
            Frames(1);
            var animated = Assert.IsType<AnimatedMenu>(_stack.Top);
            Assert.Null(plain.Parent);
            Assert.Same(_layer, animated.Parent);
            _stack.Pop();
            Assert.Equal(2, _stack.Count);
            Assert.True(_stack.Busy);

            Frames(20);
            Assert.Equal(new[] { "language", "push 42", "show", "hide" }, animated.Calls);
            Assert.True(animated.Finalized);
            Assert.Equal(1, _stack.Count);
            Assert.Same(_layer, animated.Parent);
            Frames(21);
            Assert.Null(animated.Parent);
            Assert.Same(plain, _stack.Top);
            Assert.Same(_layer, plain.Parent);
            Assert.False(_stack.Busy);

            // Menus between the target and the top go without a fade; the top fades out.
            _stack.Push(typeof(OtherMenu));
            _stack.Push(typeof(PlainMenu), null, null, "second");
            _stack.Push(typeof(PlainMenu), null, null, "third");
            Frames(6);
            Assert.Equal(4, _stack.Count);
            var third = _stack.Top;
            Assert.Equal("third", third.Name);
            _stack.PopAllAbove(typeof(OtherMenu), null, "back");
            Assert.Equal(2, _stack.Count);
            Assert.Same(_layer, third.Parent);
            Frames(2);
            var other = Assert.IsType<OtherMenu>(_stack.Top);
            Assert.Equal(2, _stack.Count);
            Assert.Null(third.Parent);
            Assert.Same(_layer, other.Parent);
            Assert.Equal(2, other.Calls.FindAll(c => c == "show").Count);
            Assert.Throws<ArgumentException>(() => _stack.PopAllAbove(typeof(AnimatedMenu)));

            Assert.Equal(new[]
            {
                "Push >PlainMenu first", "Push PlainMenu>AnimatedMenu 42", "Pop AnimatedMenu>PlainMenu ",
                "Push PlainMenu>OtherMenu ", "Push OtherMenu>PlainMenu ", "Push PlainMenu>PlainMenu ", "Pop PlainMenu>OtherMenu back",
            }, _changes);
        }
    }
}
