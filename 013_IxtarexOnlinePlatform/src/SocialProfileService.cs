/*
 * Wraps the social profile endpoints for the current session: each method builds one
 * SocialProfileApi request, sends it through the session and disposes it when the call ends.
 * GetSocialProfile maps the JSON body to a SocialProfile, while the two update methods send their
 * request and ignore the response. LeaveAllGroups reads the profile first and then makes one
 * ClanService.LeaveClan call per group, in list order. The read and update methods log their
 * failures and do not rethrow them.
 */
using Ixtarex.OnlinePlatform.Api;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Net.Http;
using Ixtarex.Logs;
using Ixtarex.Util;

namespace Ixtarex.OnlinePlatform
{
    public class SocialProfileService : Service
    {
        /// <summary>
        /// Gets a user profile
        /// </summary>
        /// <remarks> If all our infrastructure is online a response is obtained instantly. If the profile belongs to a user that is offline then the response is buffered by the server until the user retrieves his messages upon login. (currently)</remarks>
        /// <exception cref="FedApiException">
        /// </exception>
        public async Task<SocialProfile> GetSocialProfile(CancellationToken ct, Credential credential)
        {
            Log.Debug($"SocialProfileService.GetSocialProfile(credential:{credential})");
            SocialProfile socialProfile = null;

            using (var request = SocialProfileApi.GetSocialProfile(Session, credential))
            {
                try
                {
                    // If the response token is not a JSON object, such as an array or null, the
                    // cast gives null and the method returns null, the same result as a failed
                    // request.
                    var jsonResponse = await Session.JsonRequest(request, ct);
                    socialProfile = (jsonResponse.Token as JObject)?.ToObject<SocialProfile>();
                }
                catch (Exception e)
                {
                    Log.Error($"SocialProfileService.GetSocialProfile(credential:{credential})", null, e);
                    // Any failure, including cancellation through ct, is logged and becomes a null
                    // result, so a caller cannot tell an error from a missing profile.
                    return null;
                }
            }

            return socialProfile;
        }

        public async Task UpdateSocialProfile(CancellationToken ct, string name = null, string language = null, string country = null)
        {
            Log.Debug("SocialProfileService.UpdateSocialProfile(name:" + name + ", language:" + language + ", country:" + country + ")");
            using (var request = SocialProfileApi.UpdateSocialProfile(Session, name, language, country))
            {
                try
                {
                    // The response is not inspected and exceptions are only logged, so the caller
                    // gets no sign that the update failed. Null arguments are passed to
                    // SocialProfileApi unchanged.
                    var httpResponse = await Session.Federation.SendRequest(request, ct);
                }
                catch (Exception e)
                {
                    Log.Error("SocialProfileService.UpdateSocialProfile(name:" + name + ", language:" + language + ", country:" + country + ")", null, e);
                }
            }
        }

        public async Task UpdateStatusLine(CancellationToken ct, string statusLine = null)
        {
            Log.Debug("SocialProfileService.UpdateStatusLine(statusLine:" + statusLine + ")");
            using (var request = SocialProfileApi.UpdateStatusLine(Session, statusLine))
            {
                try
                {
                    var httpResponse = await Session.Federation.SendRequest(request, ct);
                }
                catch (Exception e)
                {
                    Log.Error("SocialProfileService.UpdateStatusLine(statusLine:" + statusLine + ")", null, e);
                }
            }
        }

        public async Task LeaveAllGroups(CancellationToken ct, Credential credential)
        {
            // A null profile means no group is left. Groups is not null after mapping, because it
            // starts as an empty list and a null "groups" value is ignored.
            var socialProfile = await GetSocialProfile(ct, credential);
            if (socialProfile != null)
            {
                foreach (var group in socialProfile.Groups)
                {
                    await Session.GetService<ClanService>().LeaveClan(group, ct);
                }
            }
        }
    }
}
