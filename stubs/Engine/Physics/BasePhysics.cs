// Stand-in: the engine's physics system base. The world's physics is a global component deriving
// from it; the engine steps it once a frame, after the update, having first called OnPhysicsUpdate
// on the components of that group, so that the post-update reads what the step left.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Ixtarex.Engine
{
    public abstract class BasePhysics : Component, ICollisionHandler
    {
        // A physics without a scene of its own has nothing to hit; the PhysX system answers these itself.
        CollisionResult ICollisionHandler.CollideClosestWithLine(Line3 line, CollisionMask layerMask) { return CollisionResult.False; }
        bool ICollisionHandler.CollideAnyWithLine(Line3 line, CollisionMask layerMask) { return false; }
        IEnumerable<CollisionResult> ICollisionHandler.CollideAllWithLine(Line3 line, CollisionMask layerMask) { return Enumerable.Empty<CollisionResult>(); }
        IEnumerable<ICollider> ICollisionHandler.CollideWithCollider(ICollider collider) { return Enumerable.Empty<ICollider>(); }
        CollisionResult ICollisionHandler.CollideClosestWithCollider(ICollider collider, Vector3 displacement) { return CollisionResult.False; }

        private static readonly MethodInfo OnPhysicsUpdateMethod = typeof(Component).GetMethod("OnPhysicsUpdate");

        /// <summary>Which collision layers collide with which.</summary>
        public CollisionMatrix CollisionMatrix { get; } = new CollisionMatrix();

        /// <summary>The first layer the game's named layers take; the ones before are the engine's.</summary>
        public const int FirstGameLayer = 6;

        /// <summary>The game's layer names, in the order of their layers from FirstGameLayer.</summary>
        public List<string> GameLayers { get; } = new List<string>();

        /// <summary>The layer of a game layer name; the default layer for a name not registered (or past the last layer).</summary>
        public CollisionLayer NameToCollisionLayer(string name)
        {
            int index = GameLayers.IndexOf(name);
            return index < 0 || FirstGameLayer + index >= CollisionMatrix.LayerCount ? CollisionLayer.Default : (CollisionLayer)(FirstGameLayer + index);
        }

        public CollisionMask NameToCollisionMask(string name)
        {
            return (CollisionMask)(1 << (int)NameToCollisionLayer(name));
        }

        /// <summary>Advances the simulation by dt seconds.</summary>
        public abstract void UpdatePhysics(float dt);

        public override void OnConstantUpdate()
        {
            base.OnConstantUpdate();
            foreach (var c in World.GetGroup(OnPhysicsUpdateMethod).Components)
                c.OnPhysicsUpdate();
            UpdatePhysics((float)World.ConstantDeltaTime);
        }
    }
}
