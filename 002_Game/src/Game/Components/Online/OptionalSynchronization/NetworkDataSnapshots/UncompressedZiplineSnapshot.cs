/*
 * Carries the same movement value and position as the move snapshot, plus a short zipline start ID
 * and the time that zipline ride began.
 */
using Ixtarex.Engine;

namespace Game.Components.Online.OptionalSynchronization.NetworkDataSnapshots
{
    public class UnCompressedZiplineSnapshot<TMoveType> : IZiplineNetworkDataSnapshot<TMoveType>
    {
        public TMoveType Movement { get; set; }

        public Vector3 Position { get; set; }
        
        public short ZiplineStartID { get; set; }

        public Time TimeOfZiplineStart { get; set; }
        
    }
}
