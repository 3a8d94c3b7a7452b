using System;
using System.Net;

namespace Game
{
    public partial class NetworkTimeManager
    {
        /// <summary>Hands callback the time and whether it came from the network. The Eve time server is asked at
        /// s_requestUrl; no file gives that url (nor the Eve client id), so the answer is the device's UTC clock,
        /// fromNetwork false.</summary>
        public static void GetTimeFromEve(Action<DateTime, bool> callback)
        {
            callback(DateTime.UtcNow, false);
        }
    }

    /// <summary>One time request to the Eve server: the web request and what its answer read.</summary>
    public class RequestHandler
    {
        public HttpWebRequest webRequest;
        public byte[] responseData;
        public string responseString;
    }

    /// <summary>The game's client settings for its online services.</summary>
    public static partial class Config
    {
        /// <summary>The Eve client id, as the platform's settings give it; none until set.</summary>
        public static string EveClientId { get; set; }
    }
}
