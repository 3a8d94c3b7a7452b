using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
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

        [DllImport("NativePhysX")]
        private static extern int ConstraintComponent_Describe(IntPtr joint, StringBuilder buffer, int size);

        private static string Described(ConstraintComponent joint)
        {
            var text = new StringBuilder(512);
            ConstraintComponent_Describe(((INativeReference)joint).Self, text, text.Capacity);
            return text.ToString();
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
        public void JointsKeepTheirLimitsAndABreakReachesTheJoint()
        {
            var ice = world.LevelComponents.AddComponent<PhysicsMaterialComponent>();
            ice.Name = "Ice";
            ice.FrictionStatic = 0.05f;
            anchor.GetComponent<SphereColliderComponent>().PhysicsMaterial = ice;

            var door = Body(anchor, "Door", new Vector3(1, 0, 0), out var doorBody);
            var hinge = door.AddComponent<HingeJointComponent>();
            hinge.Limited = true;
            hinge.MinLimit = -0.5f;
            hinge.MaxLimit = 1f;
            hinge.LinearBreakable = true;
            hinge.LinearBreakThreshold = 100;
            door.AddComponent<DestroyJointOnBreak>();
            var breaks = new List<float>();
            hinge.OnJointBreak += (sender, e) => breaks.Add(e.BreakForce);

            var lid = Body(anchor, "Lid", new Vector3(0, 1, 0), out var lidBody);
            var weld = lid.AddComponent<FixedJointComponent>();
            weld.LinearBreakable = true;
            weld.LinearBreakThreshold = 1000;

            var arm = Body(anchor, "Arm", new Vector3(0, 0, 1), out var armBody);
            var d6 = arm.AddComponent<ConfigurableJointComponent>();
            d6.XMotion = ConstraintComponent.ConstraintMotion.Limited;
            d6.Limit = 0.3f;
            d6.TwistMotion = ConstraintComponent.ConstraintMotion.Limited;
            d6.TwistLimit = Angle.FromDegrees(20);

            Step();
            Assert.Equal("limited-hinge body=yes parent=yes pivot=(0,0,0) axis=(0,0,1) limits=[-0.5,1]", Described(hinge));
            Assert.StartsWith("fixed body=yes parent=yes", Described(weld));
            Assert.EndsWith("linear=100 limit=0.3 soft=1 swing=00 limits=[45,45] twist=1 limit=20", Described(d6));
            Assert.Equal(ice.MaterialId, physics.GetPhysicMaterialId("Ice"));
            Assert.Empty(breaks);

            // 150 against the hinge's 100 breaks it; 150 against the weld's 1000 does not.
            doorBody.AddForce(new Vector3(0, 150, 0));
            lidBody.AddForce(new Vector3(0, 150, 0));
            armBody.AddForce(new Vector3(0, 150, 0));
            Step();
            Assert.Equal(new[] { 0f }, breaks);
            Assert.Null(door.GetComponent<HingeJointComponent>());
            Assert.StartsWith("fixed body=yes", Described(weld));
            Assert.Same(d6, arm.GetComponent<ConstraintComponent>());
        }
    }
}
