// Stand-in: the engine's access to a world's physics, the global BasePhysics component.
namespace Ixtarex.Engine
{
    public static class WorldPhysics
    {
        /// <summary>
        /// The world's physics, or null. Generic so that, where a physics module's own GetPhysics(World)
        /// is imported too, that non-generic one is chosen.
        /// </summary>
        public static BasePhysics GetPhysics<TWorld>(this TWorld world) where TWorld : World
        {
            return world.GetGlobalComponent<BasePhysics>();
        }

        /// <summary>Whether the line hits anything of the mask, asked of the world's collision handler (none: no hit).</summary>
        public static bool CollideAnyWithLine(this World world, Line3 line, CollisionMask layerMask)
        {
            var handler = world.GetGlobalComponent<ICollisionHandler>();
            return handler != null && handler.CollideAnyWithLine(line, layerMask);
        }
    }
}
