using System.Linq;
using System.Threading.Tasks;
using Game;
using Ixtarex.Engine;
using TORBELIX.sim;
using Xunit;

namespace Tests.Arena
{
    /// <summary>The rendering side of a match on the client world, in the game's Host mode (issue 12, job 10).</summary>
    public class ClientSideTests : Tests.Game.HostTest
    {
        private const string Battle = "Levels/Test/ArenaClient.level";

        [Fact]
        public async Task OnTheClientTheCameraFollowsTheLocalPlayerWhoseRenderAndEffectsAreMadeThere()
        {
            // As the World level has them: the match's components are the level's, the camera the main one.
            ArenaLevel.Register(Battle, new[]
            {
                "Global Components: Game.DatabaseGameComponent, Game.GameTrackingComponent, TORBELIX.sim.TemplateManagerComponent, Ixtarex.Engine.PhysX.PhysicsComponent, TORBELIX.sim.PhysicsLayerComponent",
                "Scene Components: SynchronizationNotificationComponent",
                "Level Components: UserInterface.GameBridgeComponent, Game.GameplaySessionComponent, Game.PlayerManagerComponent, TORBELIX.sim.ClientCameraManager, TORBELIX.sim.VFXManagerComponent,"
                    + " Game.Components.Online.NetworkConnectionTracker, TORBELIX.sim.LineOfSightManagerComponent, Ixtarex.Engine.PhysX.CharacterControllerManagerComponent,"
                    + " Game.Components.Sim.HudIndicators.HUDIndicatorManager, Ixtarex.Components.Utils.AudioControlComponent",
                "Camera: Ixtarex.Engine.CameraComponent(Main=true)",
            });
            try
            {
                await StartHost();
                await ConnectedProfile();
                ClientWorld.LoadLevel(LevelArguments.FromFile(Battle));
                for (int i = 0; i < 200 && ClientWorld.GetGlobalComponent<PlayerManagerComponent>()?.LocalPlayer == null; i++)
                    Frame();
                // The server joined the user; on the client its player is the local one, which the camera follows.
                var player = (Player)ClientWorld.GetGlobalComponent<PlayerManagerComponent>().LocalPlayer;
                Assert.Same(ClientWorld, player.World);
                var camera = ClientWorld.MainCamera.GameObject.GetComponent<GameCameraComponent>();
                Assert.Same(player, camera.Focus);
                Assert.InRange((camera.GameObject.WorldPosition - player.FocalPoint).Length, 30f, 34f);

                // A hit on the server flashes the player's material on the client, and the flash fades.
                var material = player.GameObject.GetAllChildren().Select(o => o.GetComponent<MaterialComponent>()).Single(m => m != null);
                World.Root.AllComponents.OfType<Player>().Single().ApplyDamage(10);
                Frame();
                Frame();
                Assert.Equal(90f, player.Health);
                Assert.InRange(((Color)material.Properties["OverlayColor"]).A, 0.9f, 1f);
                for (int i = 0; i < 60; i++)
                    Frame();
                Assert.Equal(0f, ((Color)material.Properties["OverlayColor"]).A);

                // An effect near the local player is made from its template; one far away is culled to a blank object.
                var db = ClientWorld.GetDatabaseGame();
                var near = ClientWorld.SpawnVFX(ClientWorld.Root, db.m_globalJumpPad.m_vFX, localPosition: new Vector3(3, 0, 0));
                var far = ClientWorld.SpawnVFX(ClientWorld.Root, db.m_globalJumpPad.m_vFX, localPosition: new Vector3(300, 0, 0));
                Assert.Equal(db.Get(db.m_globalJumpPad.m_vFX).m_name, near.TemplatePath);
                Assert.Null(far.TemplatePath);
            }
            finally
            {
                GameApplication.LevelBuilders.Remove(Battle);
            }
        }
    }
}
