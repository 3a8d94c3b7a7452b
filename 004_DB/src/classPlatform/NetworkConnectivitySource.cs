using System.Net.NetworkInformation;

namespace classPlatform
{
    public enum ConnectivityStatus
    {
        CheckingConnectivity,
        Connected,
        NotConnected,
    }

    /// <summary>Where the game learns whether the device is connected: its network interfaces.</summary>
    public class NetworkConnectivitySource
    {
        public ConnectivityStatus Status
        {
            get { return NetworkInterface.GetIsNetworkAvailable() ? ConnectivityStatus.Connected : ConnectivityStatus.NotConnected; }
        }
    }
}
