using System;
using System.Runtime.InteropServices;

namespace Ixtarex.Engine.PhysX
{
    /// <summary>
    /// A capsule character controller: it keeps its centre, moves by a displacement and stops against what the
    /// world's collision queries hit on the way (sides, ceiling, ground), telling each hit through
    /// OnColliderCollision. It does not move its object: the caller places the object at GetFeetPosition.
    /// </summary>
    public class CharacterControllerComponent : PhysicsActorComponent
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
            CollidedSides = 1 << 0,
            CollidedUp = 1 << 1,
            CollidedDown = 1 << 2,
        }

        public struct CollisionCallbackDesc
        {
            public Vector3 worldPos;
            public Vector3 worldNormal;
            public Vector3 direction;
            public float length;
        }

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

        public delegate void ColliderCollisionHandler(PhysicsObjectComponent instance, CollisionCallbackDesc collision);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CharacterControllerComponent_Construct();

        private Vector3 centre;
        private bool simulation = true;
        private bool sceneQuery = true;

        public CharacterControllerComponent()
        {
            ConstructNative();
        }

        protected override void ConstructNative()
        {
            InitSelf(CharacterControllerComponent_Construct(), true);
        }

        public event ColliderCollisionHandler OnColliderCollision;

        public float Height { get; set; } = 1.8f;
        public float Radius { get; set; } = 0.4f;
        /// <summary>The cosine of the steepest walkable slope.</summary>
        public float SlopeLimit { get; set; } = 0.707f;
        public float ContactOffset { get; set; } = 0.1f;
        public float StepOffset { get; set; } = 0.5f;
        public float MaxJumpHeight { get; set; }
        public float ProxyDensity { get; set; } = 10f;
        public float ProxyScale { get; set; } = 0.9f;
        public float VolumeGrowth { get; set; } = 1.5f;
        public ControllerNonWalkableMode NonWalkableMode { get; set; }
        public CapsuleClimbingMode ClimbingMode { get; set; }

        /// <summary>Off: moves go through everything.</summary>
        public void EnableSimulation(bool enable) { simulation = enable; }

        /// <summary>Off: the controller is left out of the queries others make (it is in none here).</summary>
        public void EnableSceneQuery(bool enable) { sceneQuery = enable; }

        /// <summary>From the centre down to the feet: half the height, the radius and the contact offset.</summary>
        public float GetFeetOffset() { return Height * 0.5f + Radius + ContactOffset; }

        public Vector3 GetFeetPosition() { return centre - Vector3.Up * GetFeetOffset(); }

        /// <summary>Puts the centre there, through everything.</summary>
        public void Teleport(Vector3 position) { centre = position; }

        /// <summary>
        /// Moves the centre by displacement: horizontally until a side hit (the capsule's radius short of it), then
        /// vertically until the ground under the feet or the ceiling over the head; a move shorter than minDistance
        /// is not made.
        /// </summary>
        public MoveResultFlags Move(Vector3 displacement, float minDistance, float elapsedTime)
        {
            if (displacement.Length <= minDistance)
                return 0;
            var handler = World?.GetGlobalComponent<ICollisionHandler>();
            if (!simulation || handler == null)
            {
                centre += displacement;
                return 0;
            }

            MoveResultFlags flags = 0;
            var horizontal = new Vector3(displacement.X, 0f, displacement.Z);
            if (horizontal.Length > 0f)
            {
                var direction = horizontal.Normalized;
                var hit = handler.CollideClosestWithLine(new Line3(centre, centre + horizontal + direction * Radius), CollisionMask.All);
                if (hit.Collided)
                {
                    flags |= MoveResultFlags.CollidedSides;
                    horizontal = direction * GameMath.Max(0f, Vector3.Dot(hit.CollisionPoint - centre, direction) - Radius);
                    Report(hit, direction, horizontal.Length);
                }
                centre += horizontal;
            }

            float vertical = displacement.Y;
            float reach = Height * 0.5f + Radius + ContactOffset;
            if (vertical <= 0f)
            {
                var hit = handler.CollideClosestWithLine(new Line3(centre, centre + Vector3.Up * (vertical - reach)), CollisionMask.All);
                if (hit.Collided)
                {
                    flags |= MoveResultFlags.CollidedDown;
                    vertical = hit.CollisionPoint.Y + reach - centre.Y;
                    Report(hit, Vector3.Down, -vertical);
                }
            }
            else
            {
                var hit = handler.CollideClosestWithLine(new Line3(centre, centre + Vector3.Up * (vertical + reach)), CollisionMask.All);
                if (hit.Collided)
                {
                    flags |= MoveResultFlags.CollidedUp;
                    vertical = GameMath.Max(0f, hit.CollisionPoint.Y - reach - centre.Y);
                    Report(hit, Vector3.Up, vertical);
                }
            }
            centre += Vector3.Up * vertical;
            return flags;
        }

        private void Report(CollisionResult hit, Vector3 direction, float length)
        {
            OnColliderCollision?.Invoke(hit.Collider as PhysicsObjectComponent, new CollisionCallbackDesc
            {
                worldPos = hit.CollisionPoint,
                worldNormal = hit.CollisionNormal,
                direction = direction,
                length = length,
            });
        }
    }

    /// <summary>Makes the character controllers of a world, set from their description.</summary>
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
            controller.Teleport(desc.position + Vector3.Up * controller.GetFeetOffset());
            return controller;
        }
    }
}
