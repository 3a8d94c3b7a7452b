/*
 * Sets up a world with a global PhysicsComponent and a static sphere named "Anchor" among the
 * level components, then steps the simulation at 60 Hz. One test checks that a hinge whose linear
 * break threshold is exceeded raises its break event and is then removed by DestroyJointOnBreak.
 * The other checks that adding or removing a rigid body on a collider's object switches it between
 * having a dynamic actor and being static. Teardown destroys the level before the world.
 */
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
            // Adds a child at a local position with a non-kinematic rigid body and a 0.25 radius
            // sphere collider.
            var o = parent.AddGameObject(name);
            o.LocalPosition = position;
            body = o.AddComponent<RigidBodyComponent>();
            o.AddComponent<SphereColliderComponent>().Radius = 0.25f;
            body.IsKinematic = false;
            return o;
        }

        private void Step()
        {
            // A fixed 1/60 s update, so each step advances the simulation by one frame.
            world.Update(1 / 60.0);
        }

        [Fact]
        public void ABreakReachesTheJointAndDestroysIt()
        {
            var ice = world.LevelComponents.AddComponent<PhysicsMaterialComponent>();
            ice.Name = "Ice";
            ice.FrictionStatic = 0.05f;
            // Once a step has run, the physics component is expected to resolve the name "Ice" to
            // this material's id.
            anchor.GetComponent<SphereColliderComponent>().PhysicsMaterial = ice;

            var door = Body(anchor, "Door", new Vector3(1, 0, 0), out var doorBody);
            var hinge = door.AddComponent<HingeJointComponent>();
            hinge.LinearBreakable = true;
            hinge.LinearBreakThreshold = 100;
            // This component is what removes the hinge after the break, which is why the hinge
            // lookup below returns null.
            door.AddComponent<DestroyJointOnBreak>();
            var breaks = new List<float>();
            hinge.OnJointBreak += (sender, e) => breaks.Add(e.BreakForce);

            Step();
            Assert.Equal(ice.MaterialId, physics.GetPhysicMaterialId("Ice"));
            Assert.Empty(breaks);

            // 150 against the hinge's 100 breaks it.
            doorBody.AddForce(new Vector3(0, 150, 0));
            Step();
            // Exactly one break is recorded, and its reported BreakForce is 0, not the 150 that
            // was applied.
            Assert.Equal(new[] { 0f }, breaks);
            Assert.Null(door.GetComponent<HingeJointComponent>());
        }

        [Fact]
        public void ARigidBodyAddedOrRemovedLaterMakesTheColliderDynamicOrStatic()
        {
            var ball = anchor.AddGameObject("Ball");
            var collider = ball.AddComponent<SphereColliderComponent>();
            collider.Radius = 1;
            // A collider with no rigid body has no dynamic actor. Adding a body gives it one, and
            // removing the body takes it away again and leaves the collider static.
            Assert.False(collider.IsInternalDynamicRigidActorValid);

            var body = ball.AddComponent<RigidBodyComponent>();
            Assert.True(collider.IsInternalDynamicRigidActorValid);

            ball.RemoveComponent(body);
            Assert.False(collider.IsInternalDynamicRigidActorValid);
            Assert.Equal(PhysicsRigidActorComponent.MotionType.Static, collider.Motion);
        }
    }
}
