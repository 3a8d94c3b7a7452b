using System.Linq;
using Game;
using Ixtarex.Engine;
using TORBELIX.sim;
using UserInterface;
using UserInterface.Hud.Player;
using UserInterface.Shared.Hud;
using Xunit;

namespace Tests.Start
{
    /// <summary>The battle HUD of the first battle shows what the game sends.</summary>
    public partial class StartPathTests
    {
        [Fact]
        public void ThePlayerHudGetsWhatTheGameSentBeforeItListenedAndAKillFeedLineWhenAPlayerFalls()
        {
            RunUntil(() => Top<MainRoot, global::UserInterface.Menus.Disclaimer.DisclaimerMenu>() != null);
            Tap("btnContinue");
            Tap("btnSkin");
            Tap("userName");
            Assert.Contains(StageRenderer.Stages.ToList(), stage => stage.Type("Ana"));
            Tap("btnConfirm");
            var world = GameApplication.Instance.World;
            RunUntil(() => world.CurrentLevelPath == "Levels/World/World.level" && Top<GameRoot, PlayerHUD>()?.Visible == true);

            // The player's weapon button and meters were sent as the player was made and focused, before the HUD showed
            // and listened; the HUD, once ready, has them.
            var hud = Top<GameRoot, PlayerHUD>();
            var session = world.Root.AllComponents.OfType<GameplaySessionComponent>().Single();
            var player = (Player)session.LocalPlayer;
            var db = world.GetDatabaseGame();
            var weapon = player.EquipmentComponent.EquippedWeapon.WeaponDef;
            Assert.Equal(new Ability(weapon.m_ability, db).Details.m_aimType, hud.btnWeapon.AimType);
            Assert.Equal(weapon.m_metaLevel.ToString(), hud.damageMeter.levelBox.Text);
            // At full health (the database's, over the UI manager's critical 250) no critical-HP call to action shows.
            Assert.Empty(hud.callToAction.Children.OfType<Message>());

            // In the match, a fallen player's line names it and the player that its record says killed it.
            var serverSession = world.Peer.Root.AllComponents.OfType<GameplaySessionComponent>().Single();
            serverSession.SkipTime(serverSession.SpawnSeconds);
            KillMessage Line() => hud.killFeed.Children.OfType<KillMessage>().FirstOrDefault(m => m.Visible && m.victim.Text != "");
            RunUntil(() => Line() != null, 90);
            var victim = session.PlayerRecords.Values.Single(r => r.Username == Line().victim.Text);
            Assert.Equal(session.PlayerRecords[victim.KilledByID].Username, Line().killer.Text);
        }
    }
}
