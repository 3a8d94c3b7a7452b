using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Casper.Navigation;
using Ixtarex.Engine;
using UserInterface;
using UserInterface.Loading.Battle;
using UserInterface.Loading.Connection;
using UserInterface.Loading.Return;
using Xunit;

namespace Tests.UserInterface
{
    public class LoadingScreenTests : UiTest
    {
        private readonly Dictionary<string, Action<World>> _builders = new Dictionary<string, Action<World>>(GameApplication.LevelBuilders);

        /// <summary>The screen that a LoadingScreen on an object of that name shows, once the level of that path is loaded.</summary>
        private static Menu ScreenOn(string level, string objectName)
        {
            GameApplication.LevelBuilders[level] = world => world.Root.AddGameObject(null, objectName)
                .AddComponent(typeof(SWFComponent), c => ((SWFComponent)c).RootType = typeof(LoadingScreen));
            GameApplication.Instance.World.LoadLevel(LevelArguments.FromFile(level));
            Frames(30);
            var root = GameApplication.Instance.World.Root.AllComponents.OfType<SWFComponent>().Single().MovieClip;
            return Assert.Single(((LoadingScreen)root).Children.OfType<Menu>());
        }

        [Fact]
        public void TheLevelPicksTheScreen()
        {
            LoadingScreen.LastRoot = typeof(MainRoot);
            Assert.IsType<ConnectionScreen>(ScreenOn("Levels/Connection/Connection.level", "Loading Menu"));
            Assert.IsType<BattleScreen>(ScreenOn("Levels/MainMenu/MainMenu.level", "Main Menu"));
            Assert.IsType<ReturnScreen>(ScreenOn("Levels/World/World.level", "Game Menu"));

            // Back from a match, another object of the connection level shows the return screen; the loading menu does not.
            LoadingScreen.LastRoot = typeof(GameRoot);
            Assert.IsType<ReturnScreen>(ScreenOn("Levels/Connection/Connection.level", "Other Menu"));
            Assert.IsType<ConnectionScreen>(ScreenOn("Levels/Connection/Connection.level", "Loading Menu"));
        }

        public override void Dispose()
        {
            base.Dispose();
            GameApplication.LevelBuilders.Clear();
            foreach (var builder in _builders)
                GameApplication.LevelBuilders[builder.Key] = builder.Value;
            LoadingScreen.LastRoot = null;
        }
    }
}
