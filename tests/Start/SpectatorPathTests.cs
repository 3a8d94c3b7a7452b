using System;
using System.Linq;
using Game;
using Game.Components.Sim;
using Ixtarex.Engine;
using UserInterface;
using UserInterface.Menus.Home;
using Xunit;

namespace Tests.Start
{
    /// <summary>The spectator session: with the QA setup, after the first battle, the home cheat's PLAY verb with the Spectator role.</summary>
    public partial class StartPathTests
    {
        [Fact]
        public void ASpectatorRoleMatchShowsTheSpectatorHudAndTheRecordStartedAsSpectatorGetsTheSponsorOnlyRewards()
        {
            federation.SetUp(System.IO.Path.Combine(AppContext.BaseDirectory, "Setup.QA.json"));
            global::Game.Components.Utils.HomeCheatComponent.EnabledOnStart = true;
            var profile = PlayTheFirstBattle();
            Tap("btnConfirm");
            RunUntil(() => Top<MainRoot, HomeMenu>() != null);
            var world = GameApplication.Instance.World;
            var before = (Coins: profile.GetCurrency("coin"), Tokens: profile.GetCurrency("CombatToken"), profile.Xp, profile.Trophies,
                Sponsor: profile.GetCurrency("SponsorToken"), profile.SponsorXp, Chests: profile.BattleRewardChests.Count(c => c.State != DBMeta.ChestState.Empty));

            // Settings' debug button opens the world explorer; the PLAY verb HostLocalGame's role picker is swiped to Spectator
            // and the verb tapped, as the start's drag and tap give them.
            Tap("btnIxtarex");
            RunUntil(() => Top<MainRoot, global::UserInterface.Menus.Settings.SettingsMenu>()?.btnDebug.Visible == true);
            Tap("btnDebug");
            RunUntil(() => StageRenderer.Find("btnClose", out _) != null);
            string verb = Enumerable.Range(0, 100).Select(i => "controlList." + i)
                .First(path => { StageRenderer.Find(path, out _, out var label); return label?.Text == "HostLocalGame (...)"; });
            global::Start.Program.Drag(verb + ".0.0 -400 0");
            global::Start.Program.Tap(verb);

            // The user joins as a spectator: its record's controllable is a ghost, the client's focus, and GameRoot shows the spectator's HUD.
            RunUntil(() => Top<GameRoot, global::UserInterface.Hud.Spectator.SpectatorHUD>() != null);
            Assert.Null(Top<GameRoot, global::UserInterface.Hud.Player.PlayerHUD>());
            var session = world.Root.AllComponents.OfType<GameplaySessionComponent>().Single();
            Assert.IsType<GhostComponent>(session.LocalPlayer);
            Assert.True(session.LocalPlayerRecord.StartedAsSpectator);

            // The bots play the match; the server keeps the spectator's result, and Continue goes home, where its rewards are
            // its rank's sponsor tokens and sponsor XP only.
            SkipSpawnChoice(world);
            RunUntil(() => Top<GameRoot, global::UserInterface.Menus.Results.ResultsMenu>()?.Visible == true, 240);
            Assert.True(profile.LastMatchResult.StartedAsSpectator);
            var row = profile.GetDatabaseMeta().m_combatRewards.Single(r => r.m_rank == profile.LastMatchResult.Rank);
            Tap("btnContinue");
            RunUntil(() => profile.LastMatchResult == null);
            Assert.Equal(before with { Sponsor = before.Sponsor + row.m_sponsorTokens, SponsorXp = before.SponsorXp + row.m_sponsorXP },
                (profile.GetCurrency("coin"), profile.GetCurrency("CombatToken"), profile.Xp, profile.Trophies, profile.GetCurrency("SponsorToken"),
                profile.SponsorXp, profile.BattleRewardChests.Count(c => c.State != DBMeta.ChestState.Empty)));
            // The home's menus come to rest: the UI's ticker is the process's, and a transition left running ticks in the next run.
            RunUntil(() => Top<MainRoot, HomeMenu>()?.MenuStack.Busy == false);
        }
    }
}
