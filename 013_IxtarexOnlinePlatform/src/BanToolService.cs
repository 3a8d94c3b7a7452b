/*
 * Wraps the ban tool endpoints for a session. The credential and password set on the service are
 * read on every call and forwarded to each request builder. ApplyActions hands users, sanctions
 * and a comment to a BanToolCampaign. The Retrieve methods each build a request through
 * BanToolApi, run it as a JSON request on the Session and return the JSON as text. Error handling
 * differs between them: ApplyActions and RetrieveCampaigns log and rethrow, while RetrieveActions,
 * RetrieveAssets and RetrieveReasons log and return null, so a null from these three can mean
 * either a failure or a response that was not an array.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Ixtarex.Logs;
using Newtonsoft.Json.Linq;

namespace Ixtarex.OnlinePlatform
{
    public class BanToolService:Service
    {
        /// <summary>
        /// Stored as given and forwarded unchanged to BanToolCampaign or BanToolApi on each call.
        /// </summary>
        public string BanToolCredential { get; set; }
        public string BanToolPassword { get; set; }

        public async Task ApplyActions(CancellationToken ct, List<SuspiciousUser> users,
            List<BanToolCampaign.SanctionType> actions, string comment)
        {
            Log.Debug($"BanToolService.ApplyActions(users:{users})");
            try
            {
                // A new campaign helper is built per call on the current Session, and the
                // credentials are passed to it explicitly rather than read from this service.
                var banToolService = new BanToolCampaign(Session);
                await banToolService.CreateCampaign(ct, BanToolCredential, BanToolPassword, users, actions, comment);
            }
            catch (Exception e)
            {
                Log.ErrorWhen(true, $"BanToolService.ApplyActions(users:{users})", exception: e);
                // The bare throw keeps the original stack trace after logging, so callers still
                // see the failure.
                throw;
            }
        }

        /// <summary>
        /// Page is required; each filter left null is passed on as null to the request builder.
        /// Returns the page as indented JSON text, or null when the response is not a JSON object.
        /// </summary>
        public async Task<string> RetrieveCampaigns(CancellationToken ct, int page, string id = null,
            string creatorEmailAddress = null, string action = null, DateTime? startDate = null,
            DateTime? endDate = null, int? pageLimit = null, List<string> campaignAccountsType=null)
        {
            Log.Debug($"BanToolService.RetrieveCampaigns(page:{page}, id:{id}, " +
                      $"creatorEmailAddress:{creatorEmailAddress}, action:{action}, startDate:{startDate}, " +
                      $"endDate:{endDate}, pageLimit:{pageLimit}, campaignAccountsType:{campaignAccountsType})");
            try
            {
                using (FedRequestMessage request = BanToolApi.RetrieveCampaigns(this.Session, this.BanToolCredential,
                    this.BanToolPassword,page,id,creatorEmailAddress,action,startDate,endDate,pageLimit, campaignAccountsType))
                {
                    // The using block disposes the request once the JSON response has been read.
                    var response = await this.Session.JsonRequest(request, ct);
                    // Only a JSON object is turned into text; an array or a scalar becomes null
                    // through the as cast.
                    return (response.Token as JObject)?.ToString(Newtonsoft.Json.Formatting.Indented);
                }
            }
            catch (Exception e)
            {
                Log.ErrorWhen(true, $"BanToolService.RetrieveCampaigns(page:{page}, id:{id}, " +
                                    $"creatorEmailAddress:{creatorEmailAddress}, action:{action}, startDate:{startDate}, " +
                                    $"endDate:{endDate}, pageLimit:{pageLimit}, campaignAccountsType:{campaignAccountsType})",
                    exception: e);
                throw;
            }
        }
        
        public async Task<string> RetrieveActions(CancellationToken ct)
        {
            Log.Debug($"BanToolService.RetrieveActions()");
            try
            {
                using (FedRequestMessage request = BanToolApi.RetrieveActions(this.Session, this.BanToolCredential, this.BanToolPassword))
                {
                    var response = await this.Session.JsonRequest(request, ct);
                    // A response that is not an array yields null, the same value that is returned
                    // on failure below.
                    return (response.Token as JArray)?.ToString();
                }
            }
            catch (Exception e)
            {
                Log.Error($"BanToolService.RetrieveActions()", exception: e);
                // The failure is logged and swallowed, so callers must treat null as no data
                // rather than expect an exception.
                return null;
            }
        }

        public async Task<string> RetrieveAssets(CancellationToken ct)
        {
            Log.Debug($"BanToolService.RetrieveAssets()");
            try
            {
                using (FedRequestMessage request = BanToolApi.RetrieveAssets(this.Session, this.BanToolCredential, this.BanToolPassword))
                {
                    // Shares the same session JSON request path and credentials as
                    // RetrieveActions, with only the request builder differing.
                    var response = await this.Session.JsonRequest(request, ct);
                    return (response.Token as JArray)?.ToString();
                }
            }
            catch (Exception e)
            {
                Log.Error($"BanToolService.RetrieveActions()", "RetrieveAssets",exception: e);
                // As in RetrieveActions, an error becomes a null result instead of an exception.
                return null;
            }
        }

        public async Task<string> RetrieveReasons(CancellationToken ct)
        {
            Log.Debug($"BanToolService.RetrieveReasons()");
            try
            {
                using (FedRequestMessage request = BanToolApi.RetrieveReasons(this.Session, this.BanToolCredential, this.BanToolPassword))
                {
                    var response = await this.Session.JsonRequest(request, ct);
                    // JToken.ToString with no arguments produces indented JSON, which matches the
                    // formatting RetrieveCampaigns requests explicitly.
                    return (response.Token as JArray)?.ToString();
                }
            }
            catch (Exception e)
            {
                Log.Error($"BanToolService.RetrieveReasons()", exception: e);
                // Returns null on any failure, consistent with the other lookup methods in this
                // class.
                return null;
            }
        }
    }
}
