/*
 * Returns the world's global BasePhysics component as a PhysicsComponent, or null when it is
 * another type.
 */
namespace Ixtarex.Engine.PhysX
{
    public static class WorldPhysicsExtension
    {
        public static PhysicsComponent GetPhysics(this World world)
        {
            return world.GetGlobalComponent<BasePhysics>() as PhysicsComponent;
        }
    }
}
