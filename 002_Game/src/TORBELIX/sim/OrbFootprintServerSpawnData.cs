/*
 * Tracks the time left until the next footprint and where the last footprint was placed.
 */
namespace TORBELIX.sim
{
    using Ixtarex.Engine;

    public class OrbFootprintServerSpawnData
    {
        public Time TimeToNextFootprint { get; set; }
        public Vector3 LastFootprintPosition { get; set; }
    }
}
