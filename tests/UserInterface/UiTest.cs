using System;
using System.Collections.Generic;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Navigation;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.Localization;
using Xunit;

namespace Tests.UserInterface
{
    /// <summary>Runs the engine (its frames tick the UI), with the texts a test gives its LocIds.</summary>
    public abstract class UiTest : IDisposable
    {
        /// <summary>Texts by LocId key ("Table.Entry"); a key without one gives back the key.</summary>
        protected readonly Dictionary<string, string> Texts = new Dictionary<string, string>();

        protected UiTest()
        {
            MainLoop.Start(MainLoop.ModeType.UI, new string[0], false);
            LocId.TextSource = id => Texts.TryGetValue(id.Key, out var text) ? text : null;
            LocalizationManager.LocalizationComponent = new LocalizationComponent { Culture = new Culture("en-US") };
        }

        /// <summary>A stage of the running world, with a layer for menus on it.</summary>
        protected Stage NewStage(out Sprite layer)
        {
            var stage = new Stage { World = GameApplication.Instance.World };
            layer = stage.AddChild(new Sprite());
            return stage;
        }

        /// <summary>Pushes a menu of type T with param on stack (its SWF loaded, as a root does) and lets it show.</summary>
        protected static T Push<T>(MenuStack stack, DisplayObjectContainer layer, object param = null, int frames = 1) where T : Menu
        {
            FlashEngine.Instance.GetFile("Menu/Swf/" + typeof(T).Name + ".swf");
            stack.RegisterMenuType(typeof(T), layer);
            stack.Push(typeof(T), param);
            Frames(frames);
            return Assert.IsType<T>(stack.Top);
        }

        /// <summary>Runs frames of 1/60 s.</summary>
        protected static void Frames(int count)
        {
            for (int i = 0; i < count; i++)
                MainLoop.Frame();
        }

        public virtual void Dispose()
        {
            Tween.KillAll();
            ProgressTimer.KillAll();
            LocId.TextSource = null;
            LocalizationManager.LocalizationComponent = null;
            MainLoop.Quit();
        }
    }
}
