using System.Linq;
using Game;
using Ixtarex.Engine;
using TORBELIX.sim;
using UserInterface;
using UserInterface.Hud.Player;
using Xunit;

namespace Tests.Start
{
    /// <summary>The player's HUD controls in the first battle, as the start's drag and tap give them.</summary>
    public partial class StartPathTests
    {
        [Fact]
        public void InTheFirstBattleTheSticksDragMovesTheLocalPlayerItsWayBtnWeaponUsesItsWeaponAndBtnJumpJumps()
        {
            // Dropped at its point of the start area, the player comes to rest.
            var (world, _, player) = StartFirstBattle();

            // The stick dragged right moves the player over the ground along the camera's right, and its copy in the
            // server world with it (the client's movement states send their changes to the server).
            var right = Vector3.Normalize(world.MainCamera.RightVector.WithY(0f));
            var copy = world.Peer.Root.AllComponents.OfType<Player>().Single(p => p.ID == player.ID);
            var before = player.GameObject.WorldPosition;
            var copyBefore = copy.GameObject.WorldPosition;
            global::Start.Program.Drag("thumbstick 200 0");
            foreach (var moved in new[] { player.GameObject.WorldPosition - before, copy.GameObject.WorldPosition - copyBefore }.Select(m => m.WithY(0f)))
                Assert.True(moved.Length > 0.05f && Vector3.Dot(moved, right) > 0.9f * moved.Length, "moved " + moved);

            // btnWeapon uses the weapon (the default one fires at once): its ability cools down, as the HUD's button shows.
            var button = Top<GameRoot, PlayerHUD>().btnWeapon;
            Assert.NotEqual(ActionButton.StateCooldown, button.State);
            global::Start.Program.Tap("btnWeapon");
            Assert.Equal(ActionButton.StateCooldown, button.State);

            // btnJump spends the jump charge that its weapon's passive lets it gather on the ground: the player falls.
            Assert.NotEqual(DBGame.MovementStateType.Fall, player.m_movementStateMachine.CurrentStateKey);
            global::Start.Program.Tap("btnJump");
            Assert.Equal(DBGame.MovementStateType.Fall, player.m_movementStateMachine.CurrentStateKey);
        }
    }
}
