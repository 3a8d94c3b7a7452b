/*
 * Checks which loading screen a LoadingScreen picks, from the object it sits on and from
 * LoadingScreen.LastRoot. ScreenOn swaps in a level builder for a path, loads that level and
 * returns the single menu the screen adds. Level builders and LastRoot are static, so the
 * constructor copies the builders and Dispose restores them and clears LastRoot.
 */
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
        /// <summary>
        /// Copy of the static builders taken before any test changes them, restored in Dispose.
        /// </summary>
        private readonly Dictionary<string, Action<World>> _builders = new Dictionary<string, Action<World>>(GameApplication.LevelBuilders);

        /// <summary>The screen that a LoadingScreen on an object of that name shows, once the level of that path is loaded.</summary>
        private static Menu ScreenOn(string level, string objectName)
        {
            // The builder for that path adds one object with the given name, holding an
            // SWFComponent rooted at LoadingScreen.
            GameApplication.LevelBuilders[level] = world => world.Root.AddGameObject(null, objectName)
                .AddComponent(typeof(SWFComponent), c => ((SWFComponent)c).RootType = typeof(LoadingScreen));
            GameApplication.Instance.World.LoadLevel(LevelArguments.FromFile(level));
            Frames(30);
            // Single throws unless the loaded level holds exactly one SWFComponent.
            var root = GameApplication.Instance.World.Root.AllComponents.OfType<SWFComponent>().Single().MovieClip;
            return Assert.Single(((LoadingScreen)root).Children.OfType<Menu>());
        }

        [Fact]
        public void TheLevelPicksTheScreen()
        {
            // LastRoot is the static that the return-screen choice reads.
            LoadingScreen.LastRoot = typeof(MainRoot);
            Texts["LoadingScreen.InitialisingBattleWorld"] = "Initialising battle world";
            Texts["LoadingScreen.ReturningFromBattle"] = "Returning from battle";
            Assert.IsType<ConnectionScreen>(ScreenOn("Levels/Connection/Connection.level", "Loading Menu"));
            // Each screen shows its own status text.
            Assert.Equal("Initialising battle world", Assert.IsType<BattleScreen>(ScreenOn("Levels/MainMenu/MainMenu.level", "Main Menu")).textfield.Text);
            Assert.Equal("Returning from battle", Assert.IsType<ReturnScreen>(ScreenOn("Levels/World/World.level", "Game Menu")).textfield.Text);

            // Back from a match, another object of the connection level shows the return screen; the loading menu does not.
            LoadingScreen.LastRoot = typeof(GameRoot);
            Assert.IsType<ReturnScreen>(ScreenOn("Levels/Connection/Connection.level", "Other Menu"));
            Assert.IsType<ConnectionScreen>(ScreenOn("Levels/Connection/Connection.level", "Loading Menu"));
        }

        public override void Dispose()
        {
            base.Dispose();
            // Clearing before restoring removes the builders the test added as well as putting
            // back the ones it replaced.
            GameApplication.LevelBuilders.Clear();
            foreach (var builder in _builders)
                GameApplication.LevelBuilders[builder.Key] = builder.Value;
            LoadingScreen.LastRoot = null;
        }
    }
}
