// Stand-in: the engine's physics system base. The world's physics is a global component deriving
// from it; the engine steps it once a frame, after the update, having first called OnPhysicsUpdate
// on the components of that group, so that the post-update reads what the step left.
using System.Reflection;

namespace Ixtarex.Engine
{
    public abstract class BasePhysics : Component
    {
        private static readonly MethodInfo OnPhysicsUpdateMethod = typeof(Component).GetMethod("OnPhysicsUpdate");

        /// <summary>Which collision layers collide with which.</summary>
        public CollisionMatrix CollisionMatrix { get; } = new CollisionMatrix();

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
