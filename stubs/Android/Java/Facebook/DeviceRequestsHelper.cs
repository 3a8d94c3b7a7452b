// Stand-in: the Java class com.facebook.devicerequests.internal.DeviceRequestsHelper of the Facebook SDK, reached
// through the JNI stand-in. It describes this device and keeps the device-login services it advertises on the
// local network (network service discovery); nothing is sent. Members keep their Java names, by which JNI finds them.
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Json;
using Android.Runtime;

namespace Java.Facebook
{
    [Register("com/facebook/devicerequests/internal/DeviceRequestsHelper")]
    public class DeviceRequestsHelper
    {
        public const string DEVICE_INFO_PARAM = "device_info";

        /// <summary>A service instance name is one DNS label: at most 63 bytes of UTF-8.</summary>
        const int MaxServiceNameBytes = 63;

        static readonly HashSet<string> advertised = new HashSet<string>();

        public DeviceRequestsHelper() { }

        /// <summary>This device as a JSON object: its name and its system.</summary>
        public static string getDeviceInfo()
        {
            return JsonSerializer.Serialize(new Dictionary<string, string> {
                { "device", System.Environment.MachineName },
                { "model", RuntimeInformation.OSDescription },
            });
        }

        /// <summary>Services can be advertised while the device is on a network.</summary>
        public static bool isAvailable()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }

        /// <summary>Advertises the service under that name; true when it is (or already was) advertised.</summary>
        public static bool startAdvertisementService(string serviceName)
        {
            if (!isAvailable() || string.IsNullOrEmpty(serviceName) || Encoding.UTF8.GetByteCount(serviceName) > MaxServiceNameBytes)
                return false;
            lock (advertised)
                advertised.Add(serviceName);
            return true;
        }

        public static void cleanUpAdvertisementService(string serviceName)
        {
            lock (advertised)
                advertised.Remove(serviceName);
        }
    }
}
