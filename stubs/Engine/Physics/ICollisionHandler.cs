// Stand-in: the engine's collision query interface, which the world's physics implements.
using System.Collections.Generic;

namespace Ixtarex.Engine
{
    public interface ICollisionHandler
    {
        CollisionResult CollideClosestWithLine(Line3 line, CollisionMask layerMask);

        bool CollideAnyWithLine(Line3 line, CollisionMask layerMask);

        IEnumerable<CollisionResult> CollideAllWithLine(Line3 line, CollisionMask layerMask);

        /// <summary>The colliders that overlap collider where it is.</summary>
        IEnumerable<ICollider> CollideWithCollider(ICollider collider);

        /// <summary>The first hit of collider moved by displacement.</summary>
        CollisionResult CollideClosestWithCollider(ICollider collider, Vector3 displacement);
    }
}
