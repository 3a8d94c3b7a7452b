/*
 * Calls World.SetupCollisionMatrix when created, so placing this component in a level configures
 * the world's collision matrix.
 */
using Game;
using Ixtarex;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.VSSFramework.Attributes;

namespace TORBELIX.sim
{
    [Component("Physic/Layer", false)]
    [InjectComponent(AspectLink = -1)]
    public class PhysicsLayerComponent : Component
    {
        protected override void OnCreate()
        {
            base.OnCreate();

            World.SetupCollisionMatrix();
        }
    }
}
