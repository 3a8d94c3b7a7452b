using System.Linq;
using System.Threading.Tasks;
using Game;
using Ixtarex.Engine;
using TORBELIX.sim;
using Xunit;

namespace Tests.Arena
{
    /// <summary>The rendering side of a match on the client world, in the game's Host mode.</summary>
    public class ClientSideTests : Tests.Game.HostTest
    {
        /// <summary>Connects in Host mode and loads the program's World level, with no bots; its player, local to the client, is there.</summary>
        private async Task<Player> StartBattle()
        {
            await StartHost();
            await ConnectedProfile();
            GameApplication.LevelBuilders["Levels/World/World.level"] = ArenaLevel.Bots();
            ClientWorld.LoadLevel(LevelArguments.FromFile("Levels/World/World.level"));
            for (int i = 0; i < 200 && ClientWorld.GetGlobalComponent<PlayerManagerComponent>()?.LocalPlayer == null; i++)
                Frame();
            return (Player)ClientWorld.GetGlobalComponent<PlayerManagerComponent>().LocalPlayer;
        }

        [Fact]
        public async Task OnTheClientTheCameraFollowsTheLocalPlayerWhoseRenderAndEffectsAreMadeThere()
        {
            // The server joined the user; on the client its player is the local one, which the camera follows.
            var player = await StartBattle();
            Assert.Same(ClientWorld, player.World);
            var camera = ClientWorld.MainCamera.GameObject.GetComponent<GameCameraComponent>();
            Assert.Same(player, camera.Focus);
            Assert.InRange((camera.GameObject.WorldPosition - player.FocalPoint).Length, 30f, 34f);

            // A hit on the server flashes the player's material on the client, and the flash fades.
            var material = player.GameObject.GetAllChildren().Select(o => o.GetComponent<MaterialComponent>()).Single(m => m != null);
            World.Root.AllComponents.OfType<Player>().Single().ApplyDamage(10);
            Frame();
            Frame();
            Assert.Equal(990f, player.Health);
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

        [Fact]
        public async Task TheShieldAbilityTurnsThePlayerHolographicAndFadedUntilItEnds()
        {
            var player = await StartBattle();
            var material = player.GameObject.GetAllChildren().Select(o => o.GetComponent<MaterialComponent>()).Single(m => m != null);
            // The server spawns the player (the call runs on the client's) and gives it the shield (equipment 1); the
            // client's player uses it, as its HUD button does.
            var onServer = World.Root.AllComponents.OfType<Player>().Single();
            onServer.BetaHackSpawnPlayer(Vector2.Zero, false);
            onServer.EquipmentComponent.EquippedEquipmentID = (DBGame.EquipmentItem.ID)1;
            Frame();
            player.EquipmentComponent.UseToolAbility();
            for (int i = 0; i < 30; i++)
                Frame();
            // Half a second on: drawn holographic, faded to about the stealth opacity (0.2).
            Assert.Equal("Unmerged_FXHolo", material.Technique);
            Assert.InRange((float)material.Properties["OutputOpacity"], 0.2f, 0.25f);
            for (int i = 0; i < 400 && material.Technique != "Unmerged"; i++)
                Frame();
            // When the ability ends, the player is drawn as before.
            Assert.Equal("Unmerged", material.Technique);
            Assert.Equal(1f, material.Properties["OutputOpacity"]);
        }

        /// <summary>The client's LineOfSightManagerComponent shows or hides players through their CharacterRender visibility.</summary>
        [Fact]
        public async Task ARemotePlayerInSightIsDrawnAndOneOutOfSightRangeIsNot()
        {
            await StartBattle();
            var b = ArenaLevel.AddPlayer(World, "B", Federation);
            Frame();
            var mesh = ClientWorld.Root.AllComponents.OfType<Player>().Single(p => p.ID == b.ID).GetComponent<TORBELIX.PlayerVisualMesh>();
            // The server spawns B (the call runs on the client's B) 5.7 from the local player: in sight, it is drawn.
            b.BetaHackSpawnPlayer(new Vector2(4, 4), false);
            for (int i = 0; i < 10; i++)
                Frame();
            Assert.True(mesh.IsVisible);
            // Spawned again 49 away, beyond the sight range (40): the line of sight hides it.
            b.BetaHackSpawnPlayer(new Vector2(-35, -35), false);
            for (int i = 0; i < 10; i++)
                Frame();
            Assert.False(mesh.IsVisible);
        }

        [Fact]
        public async Task ABrushLoadedWithTheMiddleButtonCostsItsSponsorItemsEnergyWhenPlaced()
        {
            var player = await StartBattle();
            for (int i = 0; i < 30; i++)
                Frame();
            var records = ClientWorld.GetGlobalComponent<GameplaySessionComponent>().PlayerRecords;
            records[player.ID].Energy = 7;
            // Looking at the player, a middle click loads the wall brush on the ground; a left click places it.
            ClientWorld.MainCamera.LookAt(player.GameObject.WorldPosition, new Vector3(0, 1, 0));
            InputManager.Instance.TriggerInputEvent(new MouseEvent(InputManager.InputEventType.Mouse_Button_Down, InputManager.MouseButton.Middle, 640, 360, 0));
            InputManager.Instance.TriggerInputEvent(new MouseEvent(InputManager.InputEventType.Mouse_Button_Down, InputManager.MouseButton.Left, 640, 360, 0));
            // The wall brush is the barrier's, which costs 5.
            Assert.Equal(2, records[player.ID].Energy);
        }

        /// <summary>Object management: PlayerSynchronizationComponent, as the engine's replication runs it.</summary>
        [Fact]
        public async Task AnotherPlayersMovementOnTheServerReachesItsTwinOnTheClient()
        {
            await StartBattle();
            var b = ArenaLevel.AddPlayer(World, "B", Federation);
            Frame();
            b.m_movementStateMachine.SetWorldPosition(new Vector3(5, 0, 5));
            var there = ClientWorld.Root.AllComponents.OfType<Player>().Single(p => p.ID == b.ID);
            var buffer = there.GetComponent<global::Game.Components.Online.OptionalSynchronization.MovementNetworkDataBuffer>();
            Vector3? Received()
            {
                for (int i = 0; i < 10; i++)
                    Frame();
                return buffer.ActiveSnapshot?.Item2?.data?.Position;
            }

            // The server's active movement sync (B waits in its intro) and where B is become the client's.
            Assert.Equal(new Vector3(5, 0, 5), Received());
            Assert.Equal(b.m_syncManager.CurrentActive.Item1, there.m_syncManager.CurrentActive.Item1);
            b.m_movementStateMachine.SetWorldPosition(new Vector3(8, 0, 5));
            Assert.Equal(new Vector3(8, 0, 5), Received());
        }
    }
}
