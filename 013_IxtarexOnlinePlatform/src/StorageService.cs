/*
 * Reads and writes per-user storage through StorageApi requests sent over Federation, and keeps
 * one in-memory Profile per Credential for local reads. GetProfile creates and caches a Profile
 * the first time it is asked for one. The SetProfileField and DeleteProfileField overloads all end
 * in the widest SetProfileField overload, which sends the change and then patches the cached
 * "standard" section if that section is loaded. Read methods return the raw body as a string or
 * bytes, with a Base64 pair of methods for binary data. Omitted arguments fall back to
 * Credential.Me and fixed scope names.
 */
using Ixtarex.OnlinePlatform.Api;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Ixtarex.Logs;
using System.Linq;

namespace Ixtarex.OnlinePlatform
{
    public class StorageService : Service
    {
        /// <summary>
        /// Holds one Profile per credential, created on demand by GetProfile and never removed.
        /// SetProfileField only patches entries that are already here and does not add new ones.
        /// </summary>
        private Dictionary<Credential, Profile> profiles = new Dictionary<Credential, Profile>(); 
        
        public Profile GetProfile()
        {
            return GetProfile(Credential.Me);
        }

        public Profile GetProfile(Credential credential)
        {
            // Repeated calls with the same credential return the same Profile instance, so local
            // edits made by SetProfileField are seen by every holder of it.
            if(!profiles.ContainsKey(credential))
            {
                profiles[credential] = new Profile(Session, credential);
            }
            return profiles[credential];
        }
        
        public async Task<string> GetProfileField(string selector, CancellationToken ct)
        {
            // Reads default to the "storage_ro" scope, while the short SetProfileField and
            // DeleteProfileField overloads use "storage".
            return await GetProfileField(selector, "storage_ro", Credential.Me, ct);
        }

        public async Task<string> GetProfileField(string selector, string scope, Credential credential, CancellationToken ct)
        {
            using (var request = StorageApi.GetProfileFieldRequest(Session, credential, scope, selector))
            {
                var fedResponse = await Federation.SendRequest(request, ct);
                // The body text is returned unparsed.
                return await fedResponse.Content.ReadAsStringAsync();
            }
        }


        public async Task<string> GetBatchProfiles(string credentials, string include_fields, CancellationToken ct)
        {
            using (var request = StorageApi.GetBatchProfiles(Session, credentials, include_fields))
            {
                var fedResponse = await Federation.SendRequest(request, ct);

                return await fedResponse.Content.ReadAsStringAsync();
            }
        }

        public async Task SetProfileField(string selector, string value, CancellationToken ct)
        {
            await SetProfileField(selector, value, "storage", Credential.Me, ct);
        }
        
        public async Task SetProfileField(string selector, string value, string scope, Credential credential, CancellationToken ct)
        {
            await SetProfileField(selector, value, scope, credential, null, ct);
        }

        public async Task SetProfileField(string selector, string value, string scope, Credential credential, StorageApi.Visibility? visibility, CancellationToken ct)
        {
            await SetProfileField(selector, value, scope, credential, visibility, StorageApi.Operation.Set, ct);
        }

        public async Task SetProfileField(string selector, string value, string scope, Credential credential, StorageApi.Visibility? visibility, StorageApi.Operation operation, CancellationToken ct)
        {
            // The cached profile changes only after SendRequest returns, so if it throws, the
            // local copy stays as it was.
            using (var request = StorageApi.SetProfileRequest(Session, credential, scope, value, selector, visibility, operation, null, false))
            {
                await Federation.SendRequest(request, ct);

                //Update locally
                if (profiles.ContainsKey(credential))
                {
                    // The local patch always goes to the "standard" section, whatever scope the
                    // request used.
                    var storageProfile = profiles[credential].GetProfileSection<StandardProfile>("standard");
                    if (storageProfile != null && storageProfile.IsLoaded)
                    {
                        var profileSection = storageProfile.JsonProfile.SelectToken(selector);
                        if (profileSection != null)
                        {
                            // A null value, as sent by the DeleteProfileField overloads, keeps the
                            // key locally with a JSON null instead of removing it.
                            if (value == null)
                            {
                                profileSection.Replace(JValue.CreateNull());
                            }
                            else
                            {
                                // value has to be JSON text: "5" becomes the number 5, and a
                                // string needs its own quotes. Text that does not parse throws
                                // here, after the server request has already gone through.
                                profileSection.Replace(JToken.Parse(value));
                            }
                        }
                        else
                        {
                            //Can't handle deep profile settings in local profile yet. scope.param1.param2
                            if (!selector.Contains(".") && value != null)
                            {
                                // Only a missing top-level key is added. For the selector "level"
                                // the value is set on the root object, but "stats.level" is
                                // skipped when "stats" does not exist locally.
                                storageProfile.JsonProfile[selector] = JToken.Parse(value);
                            }
                        }
                    }
                }
            }
        }

        public async Task DeleteProfileField(string selector, CancellationToken ct)
        {
            await SetProfileField(selector, null, ct);
        }

        public async Task DeleteProfileField(string selector, string scope, CancellationToken ct)
        {
            await DeleteProfileField(selector, scope, Credential.Me, ct);
        }

        public async Task DeleteProfileField(string selector, string scope, Credential credential, CancellationToken ct)
        {
            await SetProfileField(selector, null, scope, credential, ct);
        }

        public async Task DeleteProfile(CancellationToken ct)
        {
            await DeleteProfile("storage", ct);
        }

        public async Task DeleteProfile(string scope, CancellationToken ct)
        {
            await DeleteProfile(scope, Credential.Me, ct);
        }

        public async Task DeleteProfile(string scope, Credential credential, CancellationToken ct)
        {
            // Deleting a whole profile leaves the cached Profile as it is, so GetProfile can still
            // return the old data afterwards.
            using (var request = StorageApi.PostDeleteProfileRequest(Session, credential, scope))
            {
                await Federation.SendRequest(request, ct);
            }
        }
      
        public async Task<byte[]> GetData(string key, string scope, Credential credential, CancellationToken ct)
        {
            using (var request = StorageApi.GetDataRequest(Session, credential, scope, key))
            {
                var httpResponse = await Federation.SendRequest(request, ct);
                return await httpResponse.Content.ReadAsByteArrayAsync();
            }
        }
        
        public async Task<byte[]> GetDataAndDecodeFromBase64String(string key, string scope, Credential credential, CancellationToken ct)
        {
            using (var request = StorageApi.GetDataRequest(Session, credential, scope, key))
            {
                var httpResponse = await Federation.SendRequest(request, ct);
                var responseContent = await httpResponse.Content.ReadAsByteArrayAsync();
                // The stored data is Base64 text: the body is read as bytes, decoded as UTF-8 and
                // then Base64-decoded. A body that is not valid Base64 throws FormatException.
                return Convert.FromBase64String(Encoding.UTF8.GetString(responseContent));
            }
        }
        
        public async Task PutDataAndEncodeToBase64String(string key, byte[] data, string scope, Credential credential, CancellationToken ct)
        {
            // Counterpart of GetDataAndDecodeFromBase64String: the bytes are Base64-encoded before
            // sending, so data must not be null.
            var encodedData = Convert.ToBase64String(data);
            using (var request = StorageApi.PutDataRequest(Session, credential, scope, key, encodedData, null))
            {
                var httpResponse = await Federation.SendRequest(request, ct);
            }
        }

        public async Task<string> GetMatches(string name, int limit, string include_fields, CancellationToken ct)
        {
            using (var request = StorageApi.GetMatchesRequest(Session, name, limit, include_fields, null))
            {
                var fedResponse = await Federation.SendRequest(request, ct);
                return await fedResponse.Content.ReadAsStringAsync();
            }
        }

        public async Task SetVisibilityObject(string selector, StorageApi.Visibility? visibility, CancellationToken ct)
        {
            // A null visibility sends no request, and the call completes without error.
            if(visibility != null)
            {
                using (var request = StorageApi.SetVisibilityObject(Session, selector, visibility.Value))
                {
                    var fedResponse = await Federation.SendRequest(request, ct);
                }
            }
        }

        public async Task<string> GetVisibilityObject(CancellationToken ct)
        {
            using (var request = StorageApi.GetVisibilityObject(Session))
            {
                var fedResponse = await Federation.SendRequest(request, ct);
                return await fedResponse.Content.ReadAsStringAsync();
            }
        }
    }
}
