using Game;
using Ixtarex.Engine;

namespace TORBELIX.sim
{
    /// <summary>
    /// Collision masks that mix the engine's level layers with the game's own layers, which are only
    /// known once CollisionLayersUtils.SetupCollisionMatrix has run.
    /// </summary>
    public static class SharedCollisionMask
    {
        /// <summary>What building rays hit: the ground a piece stands on and the pieces already placed.</summary>
        public static int BUILDING_MASK
        {
            get { return (int)(CollisionMask.Ground | CollisionLayersUtils.BuildingLayerMask); }
        }
    }
}
