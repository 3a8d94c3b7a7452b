using System;
using System.Collections.Generic;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine;
using SharedComponents.Localization;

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
