/*
 * Exposes social features of the session as async methods: events, connection requests, connection
 * lists and pending requests. Each method builds one SocialApi request, sends it and disposes it
 * before returning. Responses are read as JSON tokens and mapped to SocialEvent,
 * SocialRequestObject or SocialConnection, and the list methods return an empty list instead of
 * null when the body is empty or has the wrong shape. The file also defines the SocialProfile and
 * SocialConnection shapes, bound from JSON by Newtonsoft property names. SocialConnection works
 * out its avatar addresses, file name and social network source lazily from its credentials.
 */
using Ixtarex.OnlinePlatform.Api;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Ixtarex.Logs;
using Ixtarex.Util;

namespace Ixtarex.OnlinePlatform
{
    public class SocialService : Service
    {
        public async Task<SocialEvent> GetEvent(string eventId, string lang, CancellationToken ct)
        {
            using (var request = SocialApi.GetEventRequest(Session, eventId, lang))
            {
                // There is no try/catch here, so request and mapping errors reach the caller,
                // unlike in MakeChoiceOnPendingRequest.
                var jsonResponse = await JsonRequest(request, ct);
                
                return new SocialEvent(jsonResponse.Token);
            }
        }
        
        public async Task<List<SocialEvent>> GetEvents(IEnumerable<string> eventIDs, string lang, CancellationToken ct)
        {
            using (var request = SocialApi.GetEventsRequest(Session, eventIDs, lang))
            {
                var jsonResponse = await JsonRequest(request, ct);
                
                var tok = jsonResponse.Token;
                var eventsList = new List<SocialEvent>();

                // An empty or scalar token has no values, which gives an empty list. Otherwise
                // each child token becomes one SocialEvent, in response order.
                if (tok.HasValues)
                {
                    foreach (var evt in tok.Children())
                    {
                        eventsList.Add(new SocialEvent(evt));
                    }
                }

                return eventsList;
            }
        }


        /// <summary>
        /// Returns the raw response token without mapping it, so its shape is left to the caller.
        /// The credential defaults to "me" and is passed unchanged to the request builder.
        /// </summary>
        public async Task<JToken> GetEventRewards(string eventId, CancellationToken ct, string credential = "me")
        {
            using (var request = SocialApi.GetAwardParticipantsRequest(Session, eventId, credential))
            {
                var jsonResponse = await JsonRequest(request, ct);
                return jsonResponse.Token;
            }
        }

        public async Task<List<SocialRequestObject>> GetAddConnectionRequest(Credential targetCredential, string connectionType = "friend", Credential? requesterCredential = null, bool requiredApproval = true, bool alertKairos = false, CancellationToken ct = new CancellationToken())
        {            
            List<SocialRequestObject> answer = null;
            using (var request = SocialApi.GetAddConnectionRequest(Session, targetCredential, connectionType, requesterCredential, requiredApproval,alertKairos))
            {
                var jsonResponse = await JsonRequest(request, ct);

                // The endpoint can answer with a single object or with an array. A single object
                // is wrapped in a one-element list and anything else is mapped as a list. A null
                // token falls to the else branch and leaves answer null.
                if (jsonResponse.Token?.Type == JTokenType.Object)
                {
                    answer = new List<SocialRequestObject>(1);
                    answer.Add(jsonResponse.Token?.ToObject<SocialRequestObject>());
                }
                else
                {
                    answer = jsonResponse.Token?.ToObject<List<SocialRequestObject>>();
                }
            }

            // Callers always get a list, which is empty when the body was null.
            return answer ?? new List<SocialRequestObject>();
        }

        /// <summary>
        /// Sends the delete through JsonRequest and discards the result. GetDeleteConnectionRequest
        /// builds the same request but sends it with Federation.SendRequest instead.
        /// </summary>
        public async Task DeleteConnectionRequest(Credential targetCredential, string connectionType = "friend", CancellationToken ct = new CancellationToken())
        {
            using (var request = SocialApi.GetDeleteConnectionRequest(Session, targetCredential, connectionType))
            {
                await JsonRequest(request, ct);
            }
        }

        public async Task<List<SocialConnection>> ListConnections(string connectionType = "friend", TimeSpan? timeSinceLastLogin = null, uint? limit = null, bool? online = null, CancellationToken ct = new CancellationToken())
        {
            var socialConnections = new List<SocialConnection>();
            using (var request = SocialApi.GetConnectionListRequest(Session, connectionType, timeSinceLastLogin, limit, online))
            {
                var resp = await JsonRequest(request, ct);
                
                // Only an array body is read, and only its object entries become SocialConnection
                // instances. Other entries are skipped, so the result can be shorter than the
                // array.
                if (resp.Token is JArray)
                {
                    foreach (JToken entry in (JArray)(resp.Token))
                    {
                        if (entry is JObject)
                        {
                            SocialConnection connection = entry.ToObject<SocialConnection>();
                            socialConnections.Add(connection);
                        }
                    }
                }
            }
            return socialConnections;
        }

        public async Task<List<SocialRequestObject>> GetPendingRequests(string requestType = null, uint? limit = null, uint? offset = null, CancellationToken ct = new CancellationToken(), string status = null)
        {
            List<SocialRequestObject> answer = null;
            using (var request = SocialApi.GetPendingRequests(Session, requestType, limit, offset, status))
            {
                // The body has to be a JSON array or null. A single JSON object cannot be mapped
                // to a list, so ToObject throws, and there is no try/catch here.
                answer = (await JsonRequest(request, ct)).Token?.ToObject<List<SocialRequestObject>>();
            }
            return answer ?? new List<SocialRequestObject>();
        }

        public async Task<List<SocialRequestObject>> GetSentPendingRequests(string requestType = null, uint? limit = null, uint? offset = null, CancellationToken ct = new CancellationToken())
        {
            List<SocialRequestObject> answer = null;
            using (var request = SocialApi.GetSentPendingRequests(Session, requestType, limit, offset))
            {
                answer = (await JsonRequest(request, ct)).Token?.ToObject<List<SocialRequestObject>>();
            }
            return answer ?? new List<SocialRequestObject>();
        }

        public async Task CancelSentPendingRequest(string requestId, CancellationToken ct)
        {
            using (var request = SocialApi.CancelSentPendingRequest(Session, requestId))
            {
                // The response is not read, and any exception from SendRequest reaches the caller.
                await Session.Federation.SendRequest(request, ct);
            }
        }

        public async Task GetDeleteConnectionRequest(Credential targetCredential, string connectionType = "friend", CancellationToken ct = new CancellationToken())
        {
            using (var request = SocialApi.GetDeleteConnectionRequest(Session, targetCredential, connectionType))
            {
                await Session.Federation.SendRequest(request, ct);
            }
        }

        public async Task<SocialRequestObject> MakeChoiceOnPendingRequest(SocialApi.RequestOperation op, string requestId, CancellationToken ct)
        {           
            SocialRequestObject pendingAnswer = null;
            using (var request = SocialApi.MakeChoiceOnPendingRequest(Session, op, requestId))
            {
                try
                {
                    // Errors, including cancellation, are logged, and the method then returns null
                    // instead of throwing.
                    var jsonResponse = await JsonRequest(request, ct);                
                    pendingAnswer = jsonResponse.Token?.ToObject<SocialRequestObject>();
                }
                catch (Exception e)
                {
                    Log.Error("SocialService.MakeChoiceOnPendingRequest", null, e);
                }
            }
            
            return pendingAnswer;
        }
    }
    
    /// <summary>
    /// Target of the JSON mapping in GetSocialProfile. Groups starts as an empty list and a null
    /// "groups" value is ignored, so LeaveAllGroups can loop over it without a null check.
    /// </summary>
    public class SocialProfile
    {
        [JsonProperty(PropertyName = "credential")]
        public Credential Credential { get; set; }
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
        [JsonProperty(PropertyName = "groups", NullValueHandling = NullValueHandling.Ignore)]
        public List<string> Groups { get; set; } = new List<string>();
    }

    /// <summary>
    /// A connection entry as read by ListConnections. The setters are private, so values come
    /// through the JsonProperty mappings and not from callers. The avatar, file name and From
    /// values are worked out on first access from Credential and Credentials.
    /// </summary>
    public class SocialConnection
    {
        /// <summary>
        /// Cache for FacebookAvatarUrl. It stays null while no facebook credential exists, so in
        /// that case the lookup repeats on every read.
        /// </summary>
        private string facebookAvatarUrl;

        internal SocialConnection()
        {
        }

        [JsonProperty(PropertyName = "credential")]
        public Credential Credential { get; private set; }
        [JsonProperty(PropertyName = "name")]
        public string Name { get; private set; }
        [JsonProperty(PropertyName = "avatar")]
        public string Avatar { get; private set; }
        [JsonProperty(PropertyName = "online")]
        public bool Online { get; private set; }
        [JsonProperty(PropertyName = "status_line")]
        public string StatusLine { get; private set; }
        [JsonProperty(PropertyName = "game")]
        public string GameProductId { get; private set; }
        [JsonProperty(PropertyName = "credentials")]
        public List<Credential> Credentials { get; private set; }

        private string mFedId;
        [JsonProperty(PropertyName="fed_id")]
        public string FedId
        {
            get { return mFedId; }
            // Makes the id carry the "fed_id:" prefix: "123" is stored as "fed_id:123",
            // "fed_id:123" is kept as it is, and null stays null.
            private set {
                mFedId = value;
                if (mFedId == null)
                    return;
                if(!mFedId.StartsWith("fed_id:"))
                    mFedId = "fed_id:"+mFedId;
            }
        }

    	[JsonIgnore]
    	public string CurrentAvatarPath { get; set; }

        public string FacebookAvatarUrl
        {
            get
            {
                if (facebookAvatarUrl != null)
                {
                    return facebookAvatarUrl;
                }

                // Casting each element to Credential? makes FirstOrDefault return null when there
                // is no facebook credential. Without the cast it would return a default struct,
                // which the null check below could not tell apart from a match. Credentials must
                // not be null here.
                Credential? cr = Credentials.Where(x => x.CredentialType == CredentialType.facebook).Select(x => (Credential?)x).FirstOrDefault();
                if (cr != null)
                {
                    // The address is built from the credential's Username and cached, so later
                    // reads return the same string even if Credentials changes.
                    facebookAvatarUrl = "http://graph.facebook.com/" + cr.Value.Username + "/picture";
                }
                return facebookAvatarUrl;
            }
        }

        public string FacebookAvatarUrlSmall50x50
        {
            get
            {
                if (FacebookAvatarUrl == null)
                {
                    return null;
                }
                // Each sized variant adds a type query to the base address and is null whenever
                // the base address is null.
                return FacebookAvatarUrl + "?type=small";
            }
        }

        public string FacebookAvatarUrlNormal100x100
        {
            get
            {
                if (FacebookAvatarUrl == null)
                {
                    return null;
                }
                return FacebookAvatarUrl + "?type=normal";
            }
        }

        public string FacebookAvatarUrlLarge200x200
        {
            get
            {
                if (FacebookAvatarUrl == null)
                {
                    return null;
                }
                return FacebookAvatarUrl + "?type=large";
            }
        }

        public string FacebookAvatarLocalFileName
        {
            get
            {
                // From decides whether a name is produced. The First call below then needs
                // Credentials to hold a facebook credential and throws otherwise.
                if (From != CredentialType.facebook)
                {
                    return null;
                }

                string filename = (string)Credentials.First(x => x.CredentialType == CredentialType.facebook);
                // The platform's invalid file-name characters are passed to Replace with '_' as
                // the substitute, and the result is then wrapped as avatar_<credential>.jpg.
                filename = filename.Replace(System.IO.Path.GetInvalidFileNameChars(), '_');
                filename = "avatar_" + filename + ".jpg";
                return filename;
            }
        }

        /// <summary>
        /// Cache for From, where CredentialType.none means nothing has been found yet. If no SNS
        /// credential exists, the search runs again on every read.
        /// </summary>
        private CredentialType from;
        public CredentialType From
        {
            get
            {
                if (from != CredentialType.none)
                {
                    return from;
                }

                // The main Credential takes priority over the list. Otherwise the first SNS entry
                // in list order is used, and the loop stops there.
                if (Credential.IsSns)
                {
                    from = Credential.CredentialType;
                }
                else
                {
                    foreach (Credential cred in Credentials)
                    {
                        if (cred.IsSns)
                        {
                            from = cred.CredentialType;
                            break;
                        }
                    }
                }
                return from;
            }
        }

        /// <summary>
        /// Stays -1 when the field is missing or null in the JSON, so -1 marks an unknown duration,
        /// distinct from 0.
        /// </summary>
        [JsonProperty(PropertyName = "seconds_since_last_status_change", NullValueHandling = NullValueHandling.Ignore)]
        public int SecondsSinceLastStatusChange { get; private set; } = -1;
    }

    public struct Reward
    {
        public string Item { get; set; }
        public int Quantity { get; set; }
    }
}
