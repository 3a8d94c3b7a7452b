/*
 * Plain data holder for a jetpack snapshot: movement state, position and remaining air time.
 */
using DBGame;
using Ixtarex.Engine;

namespace Game.Components.Online.OptionalSynchronization.NetworkDataSnapshots
{
    public class JetpackSnapShot<TMoveType> : IJetPackNetworkDataSnapshot<TMoveType>
    {
        public TMoveType Movement { get; set; }
        public Vector3 Position { get; set; }
        public float AirTimeLeft { get; set; }
    }
}
