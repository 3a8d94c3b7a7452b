using System;
using System.ComponentModel;

namespace Ixtarex.Engine.PhysX
{
    /// <summary>
    /// A character's controller: a capsule (Height between the centres of its end spheres, Radius) that
    /// is moved by Move, sliding along what it meets, rather than pushed by the simulation. Its position
    /// is the capsule's centre; the feet are GetFeetOffset below it. In the scene it stands as a box
    /// round the capsule, on its object (whose position is the feet), so that queries find it.
    /// </summary>
    [Component("Physics/CharacterController", false)]
    public class CharacterControllerComponent : ColliderComponent
    {
        public enum ControllerNonWalkableMode
        {
            PreventClimbing,
            PreventClimbingAndForceSliding,
        }

        public enum CapsuleClimbingMode
        {
            Easy,
            Constrained,
        }

        [Flags]
        public enum MoveResultFlags
        {
            None = 0,
            CollidedSides = 1 << 0,
            CollidedUp = 1 << 1,
            CollidedDown = 1 << 2,
        }

        /// <summary>What a controller is made with.</summary>
        public struct ControlledActorDesc
        {
            public Vector3 position;
            public float height;
            public float radius;
            public float slopeLimit;
            public float contactOffset;
            public float stepOffset;
            public float invisibleWallHeight;
            public float maxJumpHeight;
            public float proxyDensity;
            public float proxyScale;
            public float volumeGrowth;
            public ControllerNonWalkableMode nonWalkableMode;
            public CapsuleClimbingMode climbingMode;
        }

        /// <summary>Where and how the controller touched something during a move.</summary>
        public struct CollisionCallbackDesc
        {
            public Vector3 worldPos;
            public Vector3 worldNormal;
            public Vector3 direction;
            public float length;
        }

        public delegate void ColliderCollisionHandler(PhysicsObjectComponent instance, CollisionCallbackDesc collision);

        /// <summary>Raised for each thing the controller meets while it moves.</summary>
        public event ColliderCollisionHandler OnColliderCollision;

        private float height = 1.8f;
        private float radius = 0.4f;

        [Category("Shape")]
        public float Height
        {
            get => height;
            set { if (height != value) { height = value; OnPhysicsChanged(false); } }
        }

        [Category("Shape")]
        public float Radius
        {
            get => radius;
            set { if (radius != value) { radius = value; OnPhysicsChanged(false); } }
        }

        /// <summary>The sine of the steepest slope that counts as ground.</summary>
        public float SlopeLimit { get; set; }
        public float ContactOffset { get; set; } = 0.1f;
        public float StepOffset { get; set; }
        public float MaxJumpHeight { get; set; }
        public float ProxyDensity { get; set; }
        public float ProxyScale { get; set; }
        public float VolumeGrowth { get; set; }
        public ControllerNonWalkableMode NonWalkableMode { get; set; }
        public CapsuleClimbingMode ClimbingMode { get; set; }

        private bool simulated = true;

        /// <summary>Whether Move moves the controller.</summary>
        public void EnableSimulation(bool enable)
        {
            simulated = enable;
        }

        /// <summary>Whether queries find the controller: it leaves its scene, or joins the world's again.</summary>
        public void EnableSceneQuery(bool enable)
        {
            PhysicsSceneComponent = enable && Active ? World.GetPhysics()?.DefaultPhysicsSceneComponent : null;
        }

        /// <summary>The capsule's centre.</summary>
        public Vector3 Position { get; private set; }

        /// <summary>How far the feet are below the centre.</summary>
        public float GetFeetOffset()
        {
            return Height * 0.5f + Radius + ContactOffset;
        }

        public Vector3 GetFeetPosition()
        {
            return Position - Vector3.Up * GetFeetOffset();
        }

        /// <summary>Puts the centre at position, through whatever is between.</summary>
        public void Teleport(Vector3 position)
        {
            Position = position;
        }

        /// <summary>
        /// Moves the centre by displacement, sliding along what it meets (at most three slides); moves
        /// shorter than minDistance are not made. The flags tell on which sides it touched something.
        /// </summary>
        public MoveResultFlags Move(Vector3 displacement, float minDistance, float deltaTime)
        {
            var flags = MoveResultFlags.None;
            var physics = World.GetPhysics();
            if (!simulated)
                return flags;
            if (physics == null)
            {
                Position += displacement;
                return flags;
            }
            CollisionMask mask = physics.CollisionMatrix[CollisionLayer];
            Vector3 remaining = displacement;
            for (int slide = 0; slide < 3; slide++)
            {
                float length = remaining.Length;
                if (length <= minDistance || length < 1e-6f)
                    break;
                Vector3 dir = remaining / length;
                if (!SweepCapsule(physics, dir, length + ContactOffset, mask, out float travel, out CollisionResult hit))
                {
                    Position += remaining;
                    break;
                }
                float moved = System.Math.Max(0f, System.Math.Min(length, travel - ContactOffset));
                Position += dir * moved;
                Vector3 n = hit.CollisionNormal;
                if (n.Y >= SlopeLimit && n.Y > 0f)
                    flags |= MoveResultFlags.CollidedDown;
                else if (n.Y <= -0.7f)
                    flags |= MoveResultFlags.CollidedUp;
                else
                    flags |= MoveResultFlags.CollidedSides;
                OnColliderCollision?.Invoke(hit.Collider as PhysicsObjectComponent, new CollisionCallbackDesc
                {
                    worldPos = hit.CollisionPoint,
                    worldNormal = n,
                    direction = dir,
                    length = moved,
                });
                remaining = dir * (length - moved);
                remaining -= n * Vector3.Dot(remaining, n);
            }
            return flags;
        }

        /// <summary>The first thing that the capsule's end spheres meet along dir, and how far they travel to it.</summary>
        private bool SweepCapsule(PhysicsComponent physics, Vector3 dir, float distance, CollisionMask mask, out float travel, out CollisionResult hit)
        {
            travel = float.MaxValue;
            hit = CollisionResult.False;
            foreach (float side in new[] { -1f, 1f })
            {
                Vector3 centre = Position + Vector3.Up * (side * Height * 0.5f);
                var result = physics.SphereSweepClosest(centre, Radius, dir, distance, mask, this);
                if (!result.Collided)
                    continue;
                // A sphere touches at its radius along the normal: its centre then is point + normal * radius.
                float t = Vector3.Dot(result.CollisionPoint + result.CollisionNormal * Radius - centre, dir);
                if (t < travel)
                {
                    travel = t;
                    hit = result;
                }
            }
            return hit.Collided;
        }

        protected override AxisBox3 LocalBounds => AxisBox3.FromPointSize(Vector3.Up * GetFeetOffset(), new Vector3(2 * Radius, Height + 2 * Radius, 2 * Radius));

        internal override void RecreateInternalShape()
        {
            var material = GetPhysicsMaterialComponent();
            if (material is null)
                return;

            unsafe
            {
                nint matPtr = ((INativeReference)material).Self;
                nint* matPtrPtr = &matPtr;
                // The box is given in the object's space.
                Vector3 size = new Vector3(2 * Radius, Height + 2 * Radius, 2 * Radius);
                CreateBoxGeometry_private(size);
                CreateShape_private(Vector3.Up * GetFeetOffset(), (System.IntPtr)matPtrPtr);
            }
        }
    }

    /// <summary>
    /// Makes character controllers: each is a component of the character's object, set up from its description.
    /// </summary>
    [Component("Physics/CharacterControllerManager", false)]
    public class CharacterControllerManagerComponent : Component
    {
        public CharacterControllerComponent CreateCharacterControllerComponent(GameObject gameObject, CharacterControllerComponent.ControlledActorDesc desc)
        {
            var controller = gameObject.AddComponent<CharacterControllerComponent>();
            controller.Height = desc.height;
            controller.Radius = desc.radius;
            controller.SlopeLimit = desc.slopeLimit;
            controller.ContactOffset = desc.contactOffset;
            controller.StepOffset = desc.stepOffset;
            controller.MaxJumpHeight = desc.maxJumpHeight;
            controller.ProxyDensity = desc.proxyDensity;
            controller.ProxyScale = desc.proxyScale;
            controller.VolumeGrowth = desc.volumeGrowth;
            controller.NonWalkableMode = desc.nonWalkableMode;
            controller.ClimbingMode = desc.climbingMode;
            controller.Motion = PhysicsRigidActorComponent.MotionType.Kinematic;
            controller.Teleport(desc.position + Vector3.Up * controller.GetFeetOffset());
            return controller;
        }
    }
}
