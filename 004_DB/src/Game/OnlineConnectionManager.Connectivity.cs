using classPlatform;

namespace Game
{
    /// <summary>Whether the device is connected, as the daily-login manager asks it.</summary>
    public abstract partial class OnlineConnectionManager
    {
        public NetworkConnectivitySource NetworkConnectivitySource { get; } = new NetworkConnectivitySource();

        public bool HasConnection
        {
            get { return NetworkConnectivitySource.Status == ConnectivityStatus.Connected; }
        }
    }
}
