/*
 * Pairs an orb definition with a world position for registering a static orb.
 */
namespace TORBELIX.sim
{
    using Ixtarex.Engine;

    public class OrbRegisterData
    {
        public DBGame.Orb Orb { get; set; }
        public Vector3 WorldPosition { get; set; }
    }
}
