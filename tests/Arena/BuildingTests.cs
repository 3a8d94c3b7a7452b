using System;
using System.Linq;
using Game;
using Ixtarex.Engine;
using Ixtarex.Engine.PhysX;
using TORBELIX.sim;
using UserInterface;
using UserInterface.BridgeTypes;
using Xunit;

namespace Tests.Arena
{
    /// <summary>Building: the spectator's brush, refused over a no-placement zone, and a piece that falls when destroyed.</summary>
    public class BuildingTests : IDisposable
    {
        private const string Level = "Levels/Test/Building.level";
        private const string Wall = "Templates/Building/Wall.tx";
        private readonly World world;

        /// <summary>The program's World level on the application's client world (its brush and wall templates the
        /// program's).</summary>
        public BuildingTests()
        {
            ArenaLevel.Register(Level);
            MainLoop.Start(MainLoop.ModeType.UI, new string[0], false);
            world = GameApplication.Instance.World;
            world.LoadLevel(LevelArguments.FromFile(Level));
            world.Update(0.05);
        }

        public void Dispose()
        {
            MainLoop.Quit();
            GameApplication.LevelBuilders.Remove(Level);
        }

        [Fact]
        public void BrushIsRefusedOverANoPlacementZoneAndADestroyedPieceGoes()
        {
            var zone = world.LevelComponents.AddGameObject(null, "Zone");
            zone.WorldPosition = new Vector3(20, 0, 20);
            zone.AddComponent<BuildingNoPlacementZoneComponent>().Size = new Vector3(6, 2, 6);
            var bridge = world.LevelComponents.GetComponent<GameBridgeComponent>();
            var db = world.GetDatabaseGame();
            var barrier = (DBGame.SponsorItem.ID)db.m_sponsorItems.FindIndex(x => x.m_name == "Barrier");
            world.Update(0.05);

            // The selected item's brush follows where it is put, snapped to whole units on the ground.
            bridge.SelectSponsorItem(new SponsorItemData(barrier, db.Get(barrier)));
            var brush = world.Root.AllComponents.OfType<BuildingBrushComponent>().Single();
            brush.UpdateSimplePosition(new Transform(new Vector3(-20.4f, 3, -20), Quaternion.Identity, Vector3.One));
            Assert.True(brush.EnablePlacement);
            Assert.Equal(new Vector3(-21, 0, -19), brush.GameObject.WorldPosition);

            // Over the zone it is refused: asked to place, nothing is placed.
            brush.UpdateSimplePosition(new Transform(new Vector3(20, 0, 20), Quaternion.Identity, Vector3.One));
            Assert.False(brush.EnablePlacement);
            bridge.SelectSponsorAction(SponsorAction.Place);
            var pieces = world.Root.GetChildByName(BuildingManagerComponent.BUILDINGPIECES);
            Assert.Empty(pieces.AllComponents.OfType<BuildingPieceComponent>());

            // A piece has the database's hit points; it goes once they are spent.
            var piece = pieces.AddGameObjectFromFile(Wall, position: new Vector3(5, 0, 5)).GetComponent<BuildingPieceComponent>();
            world.Update(0.05);
            Assert.Equal(1000f, piece.Health);
            piece.ApplyDamage(400);
            world.Update(0.05);
            Assert.Equal((600f, false), (piece.Health, piece.GameObject.Destroyed));
            piece.ApplyDamage(800);
            world.Update(0.05);
            Assert.Equal((0f, true), (piece.Health, piece.GameObject.Destroyed));
        }
    }
}
