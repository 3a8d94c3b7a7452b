using System.Collections.Generic;
using Ixtarex.Components.Utils;
using Ixtarex.Engine;
using UserInterface;
using UserInterface.Menus.Home;
using Xunit;
using static UserInterface.AudioTypes;

namespace Tests.Start
{
    /// <summary>The music that the home and the battle ask their level's bridge for, played by the client's music manager.</summary>
    public partial class StartPathTests
    {
        /// <summary>Whether the manager plays that music (its own record of what it started and stopped).</summary>
        private static bool Plays(BgmMusicManager music, Bgm bgm)
        {
            var playing = (Dictionary<Bgm, bool>)typeof(BgmMusicManager).GetField("m_PlayingStatus",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(music);
            return playing[bgm];
        }

        [Fact]
        public void TheHomeStartsItsMenuMusicThroughTheMusicManagerAndTheBattleStopsIt()
        {
            PlayTheFirstBattle();
            var world = GameApplication.Instance.World;
            var music = world.GetGlobalComponent<BgmMusicManager>();
            Assert.False(Plays(music, Bgm.BgmHomeLoop));

            // The home menu asks for its loop, the menu music of the manager's actions.
            Tap("btnConfirm");
            RunUntil(() => Top<MainRoot, HomeMenu>() != null && Plays(music, Bgm.BgmHomeLoop));
            var actions = (List<string>)typeof(BgmMusicManager).GetField("m_PlayActions",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(music);
            Assert.Equal("Play_m_bgm_menu", actions[(int)Bgm.BgmHomeLoop]);

            // Battle stops it as the match starts; the manager, global, is the same on the World level.
            Tap("btnBattle");
            Assert.False(Plays(music, Bgm.BgmHomeLoop));
            RunUntil(() => world.CurrentLevelPath == "Levels/World/World.level");
            Assert.Same(music, world.GetGlobalComponent<BgmMusicManager>());
        }
    }
}
