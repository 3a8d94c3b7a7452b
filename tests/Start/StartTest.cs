using System;
using System.Linq;
using System.Threading;
using FederationStandIn;
using Ixtarex.Casper.Navigation;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using XaLaunchANMP;
using Xunit;

namespace Tests.Start
{
    /// <summary>The program as the start runs it (Program.Launch: its levels, the launcher's OnCreate), on the
    /// federation stand-in, which a test may set up first as the platform's operator would.</summary>
    public abstract class StartTest : IDisposable
    {
        protected readonly FederationServer Federation = FederationServer.StartAsync().GetAwaiter().GetResult();
        protected readonly CancellationToken Ct = new CancellationTokenSource(30000).Token;
        private XamarinMainActivity activity;

        /// <summary>The client's world; its Peer is the server world made for it.</summary>
        protected static World Client => GameApplication.Instance.World;

        protected void Launch()
        {
            activity = global::Start.Program.Launch(new[] { "a", "b" }, Federation.EnvironmentSwitcher);
        }

        /// <summary>Launches, and runs until the client's handshake has loaded the player's profile on the server and
        /// the home level's first screen (the disclaimer of a new player) shows.</summary>
        protected void LaunchToFirstScreen()
        {
            Launch();
            RunUntil(() => Client.GetGlobalComponent<global::Game.GameClientComponent>() != null);
            bool connected = false;
            Client.GetGlobalComponent<global::Game.GameClientComponent>().Connected += (s, e) => connected = true;
            RunUntil(() => connected);
            RunUntil(() => Shows<global::UserInterface.Menus.Disclaimer.DisclaimerMenu>());
        }

        /// <summary>Whether a menu stack's top menu on screen is a T, shown.</summary>
        protected static bool Shows<T>() where T : Menu
        {
            return StageRenderer.Stages.SelectMany(s => s.Children).OfType<DisplayObjectContainer>().SelectMany(r => r.Children)
                .OfType<Menu>().Any(m => m.MenuStack?.Top is T top && top.Visible);
        }

        /// <summary>Runs frames until done() (at most 20 s of frames; the platform answers on its own threads).</summary>
        protected static void RunUntil(Func<bool> done)
        {
            var clock = System.Diagnostics.Stopwatch.StartNew();
            while (clock.Elapsed < TimeSpan.FromSeconds(20) && !done())
            {
                MainLoop.Frame();
                Thread.Sleep(2);
            }
            Assert.True(done());
        }

        public void Dispose()
        {
            if (activity != null)
            {
                MainLoop.Quit();
                activity.Finish();
                GameApplication.LevelPaths.Clear();
                GameApplication.LevelBuilders.Clear();
                System.IO.Directory.Delete(GlfStream.SaveRoot, true);
            }
            Federation.DisposeAsync().AsTask().GetAwaiter().GetResult();
        }
    }
}
