using Ixtarex.Engine;

namespace Game.Components.Sim
{
    /// <summary>
    /// Metadata for level areas.
    /// </summary>
    public class LevelMetadata : Component
    {
        /// <summary>
        /// Axis-aligned box holding the playable extent of the level.
        /// </summary>
        public AxisBox3 MapBounds { get; set; }
        public GameObject Target { get; set; }
    }
}
