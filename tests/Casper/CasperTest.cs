using System;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;

namespace Tests.Casper
{
    /// <summary>Runs the engine (its frames tick the UI ticker) with a stage to put the UI on.</summary>
    public abstract class CasperTest : IDisposable
    {
        protected readonly Stage Stage = new Stage();

        protected CasperTest()
        {
            MainLoop.Start(MainLoop.ModeType.UI, new string[0], false);
        }

        /// <summary>Runs frames of 1/60 s.</summary>
        protected static void Frames(int count)
        {
            for (int i = 0; i < count; i++)
                MainLoop.Frame();
        }

        public void Dispose()
        {
            Tween.KillAll();
            ProgressTimer.KillAll();
            MainLoop.Quit();
        }
    }
}
