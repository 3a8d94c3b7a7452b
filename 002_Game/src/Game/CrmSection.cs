using System.Threading;
using System.Threading.Tasks;
using Ixtarex.OnlinePlatform;
using Newtonsoft.Json.Linq;

namespace Game
{
    /// <summary>
    /// Reads one part of a player's CRM configuration.
    /// </summary>
    public static class CrmSection
    {
        /// <summary>The value at the dotted path of the session's CRM configuration (null when there is none).</summary>
        public static async Task<JToken> GetCrmConfig(Session session, string path, CancellationToken ct)
        {
            JObject config = await session.GetService<CrmService>().GetCRM().LoadConfig(ct);
            return config?.SelectToken(path);
        }
    }
}
