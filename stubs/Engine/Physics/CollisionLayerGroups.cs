// Stand-in: the engine's named groups of collision layers (masks of several layers).
namespace Ixtarex.Engine
{
    public static class CollisionLayerGroups
    {
        /// <summary>Everything a character can stand on: the default layer, static level geometry and platforms.</summary>
        public const CollisionMask AllGround = CollisionMask.Default | CollisionMask.Static | CollisionMask.AgentPlatform;
    }
}
