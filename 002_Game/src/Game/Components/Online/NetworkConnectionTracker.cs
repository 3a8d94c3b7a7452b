using Ixtarex.Engine;

namespace Game.Components.Online
{
    /// <summary>
    /// The client's view of the server's clock, kept on the world as a global component. The server
    /// runs in this process (Host mode), so its clock is the world's: the predicted server time, the
    /// time a message now arriving was sent and the time a message sent now arrives are all the world
    /// time, with no latency to allow for.
    /// </summary>
    public class NetworkConnectionTracker : Component
    {
        public static NetworkConnectionTracker GetNetworkConnectionTracker(World world)
        {
            return world.GetGlobalComponent<NetworkConnectionTracker>();
        }

        public Time LocalTime
        {
            get { return World.TotalTime; }
        }

        public Time PredictedServerTime
        {
            get { return LocalTime; }
        }

        public Time PredictedServerSendTime
        {
            get { return PredictedServerTime; }
        }

        public Time PredictedServerReceiveTime
        {
            get { return PredictedServerTime; }
        }

        /// <summary>
        /// How long received snapshots are held back before they are played.
        /// </summary>
        public Time PacketBufferDelay { get; set; }

        /// <summary>
        /// The server's update step: one constant frame.
        /// </summary>
        public Time ServerUpdateTick
        {
            get { return World.ConstantDeltaTime; }
        }

        /// <summary>
        /// A server time in the two bytes a network element carries: milliseconds, wrapping every
        /// 65.536 seconds.
        /// </summary>
        public ushort CompressTime(Time time)
        {
            return (ushort)((long)(time.TotalSeconds * 1000.0) & 0xFFFF);
        }
    }
}
