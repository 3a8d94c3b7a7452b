/*
 * Holds the state of a federation connection: one HttpClient made when the object is built, a
 * record mapped to JSON for the Eve response, and three public structs exposed through read-only
 * properties.
 */
using System.Net.Http;
using Newtonsoft.Json;

namespace JeevesFramework
{
    public class FederationAPI
    {
        public struct ConnectionInfo
        {
            public string ControllerHost;
            public int    ControllerPort;
            public string RoomId;
        }

        public struct FederationInfo
        {
            public string EveUrl;
            public string ClientId;
            public string DataCenter;
            public string DeviceId;
            public string Credential;
            public string Password;
        }

        public struct AccessKeyInfo
        {
            public string AccessToken;
            public string EncryptedAccessToken;
        }

        private struct EveData
        {
            /// <summary>
            /// The JsonProperty names fix the JSON keys that Newtonsoft.Json reads and writes, so
            /// renaming these fields leaves the wire format unchanged.
            /// </summary>
            [JsonProperty("pandora")]    public string pandora;
            [JsonProperty("status")]     public string status;
            [JsonProperty("federation")] public string federation;
        }


        private readonly HttpClient    client;
        private          EveData       eveData;
        private          FederationInfo federationInfo;
        private          AccessKeyInfo accessKeyInfo;
        private          ConnectionInfo connectionInfo;
        /// <summary>
        /// The structs are value types, so these getters return copies, and changing a field on the
        /// result leaves the stored state untouched.
        /// </summary>
        public FederationInfo FederationData => federationInfo;
        public AccessKeyInfo  AccessKey      => accessKeyInfo;
        public ConnectionInfo ConnectionData => connectionInfo;

        public FederationAPI()
        {
            // The field is readonly, so the constructor is the only place it can be assigned.
            client = new HttpClient();
        }
    }
}
