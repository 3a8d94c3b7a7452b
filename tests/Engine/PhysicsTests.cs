using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Engine;
using Ixtarex.Engine.PhysX;
using Ixtarex.Engine.PhysX.Components.Debug;
using Xunit;

namespace Tests.Engine
{
    public class PhysicsTests : IDisposable
    {
        private readonly World world = new World(null, false, false);
        private readonly PhysicsComponent physics;
        private readonly GameObject anchor;

        /// <summary>
        /// A level with the world's physics and a static sphere, "Anchor", under which the bodies hang.
        /// </summary>
        public PhysicsTests()
        {
            Tests.Native.Register();
            Ixtarex.NativeStubs.NativeStubs.Register(typeof(PhysicsTests).Assembly);
            physics = world.GlobalComponents.AddComponent<PhysicsComponent>();
            anchor = world.LevelComponents.AddGameObject("Anchor");
            anchor.AddComponent<SphereColliderComponent>();
        }

        public void Dispose()
        {
            // As a level change does: World.Dispose would end the global physics before the level.
            world.LevelComponents.Destroy();
            world.Dispose();
        }

        /// <summary>A simulated sphere body at position, below parent.</summary>
        private GameObject Body(GameObject parent, string name, Vector3 position, out RigidBodyComponent body)
        {
            var o = parent.AddGameObject(name);
            o.LocalPosition = position;
            body = o.AddComponent<RigidBodyComponent>();
            o.AddComponent<SphereColliderComponent>().Radius = 0.25f;
            body.IsKinematic = false;
            return o;
        }

        private void Step()
        {
            world.Update(1 / 60.0);
        }

        [Fact]
        public void ABreakReachesTheJointAndDestroysIt()
        {
            var ice = world.LevelComponents.AddComponent<PhysicsMaterialComponent>();
            ice.Name = "Ice";
            ice.FrictionStatic = 0.05f;
            anchor.GetComponent<SphereColliderComponent>().PhysicsMaterial = ice;

            var door = Body(anchor, "Door", new Vector3(1, 0, 0), out var doorBody);
            var hinge = door.AddComponent<HingeJointComponent>();
            hinge.LinearBreakable = true;
            hinge.LinearBreakThreshold = 100;
            door.AddComponent<DestroyJointOnBreak>();
            var breaks = new List<float>();
            hinge.OnJointBreak += (sender, e) => breaks.Add(e.BreakForce);

            Step();
            Assert.Equal(ice.MaterialId, physics.GetPhysicMaterialId("Ice"));
            Assert.Empty(breaks);

            // 150 against the hinge's 100 breaks it.
            doorBody.AddForce(new Vector3(0, 150, 0));
            Step();
            Assert.Equal(new[] { 0f }, breaks);
            Assert.Null(door.GetComponent<HingeJointComponent>());
        }

        [Fact]
        public void ARigidBodyAddedOrRemovedLaterMakesTheColliderDynamicOrStatic()
        {
            var ball = anchor.AddGameObject("Ball");
            var collider = ball.AddComponent<SphereColliderComponent>();
            collider.Radius = 1;
            Assert.False(collider.IsInternalDynamicRigidActorValid);

            var body = ball.AddComponent<RigidBodyComponent>();
            Assert.True(collider.IsInternalDynamicRigidActorValid);

            ball.RemoveComponent(body);
            Assert.False(collider.IsInternalDynamicRigidActorValid);
            Assert.Equal(PhysicsRigidActorComponent.MotionType.Static, collider.Motion);
        }

        [Fact]
        public void CollidersReportWhatTheyTouch()
        {
            var player = anchor.AddGameObject("Player");
            player.LocalPosition = new Vector3(5, 0, 0);
            player.AddComponent<RigidBodyComponent>();
            var playerCollider = player.AddComponent<SphereColliderComponent>();
            Step();

            // Two simulated bodies that touch collide, as long as they touch.
            var rock = Body(anchor, "Rock", new Vector3(5.5f, 0, 0), out _);
            var hits = new List<string>();
            playerCollider.OnCollisionEnter += (sender, e) => hits.Add("enter " + e.OtherComponent.GameObject);
            playerCollider.OnCollisionStay += (sender, e) => hits.Add("stay " + e.OtherComponent.GameObject);
            Step();
            Step();
            Assert.Equal(new[] { "enter Rock", "stay Rock" }, hits);
        }

        [Fact]
        public void QueriesReportTheNearestColliderOfTheLayersAsked()
        {
            var near = anchor.AddGameObject("Near");
            near.LocalPosition = new Vector3(-3, 0, 0);
            var nearCollider = near.AddComponent<SphereColliderComponent>();
            var far = anchor.AddGameObject("Far");
            far.LocalPosition = new Vector3(3, 0, 0);
            var farCollider = far.AddComponent<SphereColliderComponent>();
            farCollider.CollisionLayer = CollisionLayer.Raycast;
            Step();

            var line = new Line3(new Vector3(-10, 0, 0), new Vector3(10, 0, 0));
            var hit = physics.CollideClosestWithLine(line, CollisionMask.All);
            Assert.Same(nearCollider, hit.Collider);
            Assert.Same(farCollider, physics.CollideClosestWithLine(line, CollisionMask.Raycast).Collider);
            Assert.Equal(new ICollider[] { nearCollider, anchor.GetComponent<SphereColliderComponent>(), farCollider }, physics.CollideAllWithLine(line, CollisionMask.All).Select(r => r.Collider));
            Assert.Equal(new ICollider[] { farCollider }, physics.CollideWithSphere(new Vector3(4, 0, 0), 0.6f, CollisionMask.All));
        }
    }
}
