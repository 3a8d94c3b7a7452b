/*
 * Extension methods that let game code run sphere overlaps, shape sweeps and ground snapping
 * through an ICollisionHandler. Each method casts the handler to PhysicsComponent. Most then
 * forward the call to it, while SnapCoordToGround casts a vertical ray through the handler's own
 * CollideClosestWithLine. If the handler is not a PhysicsComponent, every method throws
 * InvalidOperationException instead of falling back to something else.
 */
using Ixtarex;
using Ixtarex.Engine;
using Ixtarex.Engine.PhysX;
using System;
using System.Collections.Generic;

namespace Game
{
    public static class ICollisionHandlerExtensions
    {
        /// <summary>
        /// Returns the colliders that PhysicsComponent reports for a sphere of the given radius at
        /// center, filtered by layerMask.
        /// </summary>
        public static IEnumerable<ICollider> CollideWithSphere(this ICollisionHandler physics, Vector3 center, float radius, CollisionMask layerMask)
        {
            // The as-cast also yields null when physics itself is null, so a null handler ends in
            // the InvalidOperationException below rather than a NullReferenceException.
            var physicsComponent = physics as PhysicsComponent;

            if (physicsComponent != null)
            {
                return physicsComponent.CollideWithSphere(center, radius, layerMask);
            }
            else
            {
                throw new InvalidOperationException("PhysicsComponent is not set. Look in ICollisionHandlerExtensions.cs.");
            }
        }

        /// <summary>
        /// Drops coord straight down onto static geometry, keeping X and Z. The return value tells
        /// whether any surface lay between maxHeight and minHeight.
        /// </summary>
        public static bool SnapCoordToGround(this ICollisionHandler physics, Vector3 coord, out Vector3 snappedCoord,
            int maxHeight = 500, int minHeight = -500)
        {
            var physicsComponent = physics as PhysicsComponent;

            if (physicsComponent != null)
            {
                // Trace from [maxHeight, minHeight]
                var ray = Line3.FromPoints(coord.WithY(maxHeight), coord.WithY(minHeight));
                // Only CollisionMask.Static is tested, so dynamic bodies are ignored. Because the
                // ray starts at maxHeight, the closest hit is the highest static surface in range.
                var surfaceResult = physics.CollideClosestWithLine(ray, CollisionMask.Static);

                if(surfaceResult.Collided)
                {
                    // Example: coord (10, 3, 20) with ground hit at Y 1.5 gives snappedCoord (10,
                    // 1.5, 20). A surface above coord, up to maxHeight, is hit first, so a point
                    // under an overhang snaps up onto it.
                    snappedCoord = new Vector3(coord.X, surfaceResult.CollisionPoint.Y, coord.Z);                    
                }
                else
                {
                    // With no hit, the out value is the unchanged input, so callers must check the
                    // return value to tell a snapped point from an unsnapped one.
                    snappedCoord = coord;
                }

                return surfaceResult.Collided;
            }
            else
            {
                throw new InvalidOperationException("PhysicsComponent is not set. Look in ICollisionHandlerExtensions.cs.");
            }           
        }

        /// <summary>
        /// The sweep methods pass the optional collider straight through to PhysicsComponent; when
        /// it is omitted, they pass null.
        /// </summary>
        public static CollisionResult SphereSweepClosest(this ICollisionHandler physics, Vector3 center, float radius, 
            Vector3 direction, float maxDistance, CollisionMask layerMask, ICollider collider = null)
        {
            var physicsComponent = physics as PhysicsComponent;

            if (physicsComponent != null)
            {
                return physicsComponent.SphereSweepClosest(center, radius, direction,
                    maxDistance, layerMask, collider);
            }
            else
            {
                throw new InvalidOperationException("PhysicsComponent is not set. Look in ICollisionHandlerExtensions.cs.");
            }
        }

        public static CollisionResult BoxSweepClosest(this ICollisionHandler physics, Vector3 center, Vector3 halfExtents, 
            Vector3 direction, float maxDistance, CollisionMask layerMask, ICollider collider = null)
        {
            var physicsComponent = physics as PhysicsComponent;

            if (physicsComponent != null)
            {
                return physicsComponent.BoxSweepClosest(center, halfExtents, direction, maxDistance, layerMask, collider);
            }
            else
            {
                throw new InvalidOperationException("PhysicsComponent is not set. Look in ICollisionHandlerExtensions.cs.");
            }
        }

        /// <summary>
        /// The All variants return whatever sequence PhysicsComponent produces; this wrapper
        /// neither copies nor sorts it.
        /// </summary>
        public static IEnumerable<CollisionResult> SphereSweepAll(this ICollisionHandler physics, Vector3 center, float radius,
            Vector3 direction, float maxDistance, CollisionMask layerMask, ICollider collider = null)
        {
            var physicsComponent = physics as PhysicsComponent;

            if (physicsComponent != null)
            {
                return physicsComponent.SphereSweepAll(center, radius, direction,
                    maxDistance, layerMask, collider);
            }
            else
            {
                throw new InvalidOperationException("PhysicsComponent is not set. Look in ICollisionHandlerExtensions.cs.");
            }
        }

        public static IEnumerable<CollisionResult> BoxSweepAll(this ICollisionHandler physics, Vector3 center, Vector3 halfExtents,
            Vector3 direction, float maxDistance, CollisionMask layerMask, ICollider collider = null)
        {
            var physicsComponent = physics as PhysicsComponent;

            if (physicsComponent != null)
            {
                return physicsComponent.BoxSweepAll(center, halfExtents, direction, maxDistance, layerMask, collider);
            }
            else
            {
                throw new InvalidOperationException("PhysicsComponent is not set. Look in ICollisionHandlerExtensions.cs.");
            }
        }
    }
}
