// Stand-in: the engine's result of a collision query.
namespace Ixtarex.Engine
{
    public struct CollisionResult
    {
        /// <summary>No collision.</summary>
        public static readonly CollisionResult False = new CollisionResult();

        public bool Collided { get; set; }
        public Vector3 CollisionPoint { get; set; }
        public Vector3 CollisionNormal { get; set; }
        public ICollider Collider { get; set; }

        /// <summary>The physics material of the surface hit.</summary>
        public Component PhysicsMaterial { get; set; }
    }
}
