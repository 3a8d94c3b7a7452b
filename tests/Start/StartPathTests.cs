using System;
using System.Linq;
using System.Threading;
using FederationStandIn;
using Ixtarex.Casper.Navigation;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface;
using UserInterface.Loading.Connection;
using XaLaunchANMP;
using Xunit;

namespace Tests.Start
{
    /// <summary>The start as the device runs it (the start's own Launch: its levels, the launcher's
    /// OnCreate), then the engine's frames, with the federation stand-in as the online platform.</summary>
    public class StartPathTests : IDisposable
    {
        private readonly FederationServer federation = FederationServer.StartAsync().GetAwaiter().GetResult();
        private readonly XamarinMainActivity activity;

        public StartPathTests()
        {
            activity = global::Start.Program.Launch(new[] { "a", "b" }, federation.EnvironmentSwitcher);
        }

        public void Dispose()
        {
            MainLoop.Quit();
            activity.Finish();
            GameApplication.LevelPaths.Clear();
            GameApplication.LevelBuilders.Clear();
            federation.DisposeAsync().AsTask().GetAwaiter().GetResult();
        }

        /// <summary>The top menu of a stack of the root of type R on screen, that is a T.</summary>
        private static T Top<R, T>() where T : Menu
        {
            return StageRenderer.Stages.SelectMany(s => s.Children).OfType<R>().OfType<DisplayObjectContainer>()
                .SelectMany(r => r.Children).OfType<Menu>().Select(m => m.MenuStack?.Top).OfType<T>().FirstOrDefault();
        }

        /// <summary>Runs frames until done() (at most 20 s of frames; the platform answers on its own threads).</summary>
        private static void RunUntil(Func<bool> done)
        {
            for (int i = 0; i < 1200 && !done(); i++)
            {
                MainLoop.Frame();
                Thread.Sleep(2);
            }
            Assert.True(done());
        }

        [Fact]
        public void OnCreateLoadsLevelZeroWhoseLoadingMenuShowsTheConnectionScreen()
        {
            RunUntil(() => Top<LoadingScreen, ConnectionScreen>() != null);
            var world = GameApplication.Instance.World;
            Assert.Equal("Levels/Connection/Connection.level", world.CurrentLevelPath);
            var swf = world.Root.GetChildByName("Loading Menu").GetComponent<SWFComponent>();
            Assert.IsType<LoadingScreen>(swf.MovieClip);
        }
    }
}
