#if ENABLE_GLOFT

using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Ixtarex.Logs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Ixtarex.OnlinePlatform
{
	public class ClanService: Service
	{
		public async Task<Clan> CreateClan( CancellationToken ct, string clanName, string clanCategory = "Clan",  string clanDescription = null, int? clanMaxSize = null, ClanMembership clanMembership = null, ClanType clanType = null, ClanVisibility clanVisibility = null, string clanAvatarUrl = null, int? score = null, int? matchmakingScore = null, int? recommendationScore = null, string recommendationFilter = null, CustomProperties customParams = null, string clanID = null) 
		{ 
			Clan clan = null;
			using (FedRequestMessage request = ClanApi.CreateClan(Session, clanName, clanCategory, clanDescription, clanMaxSize, clanMembership, clanType, clanVisibility, clanAvatarUrl, score, matchmakingScore, recommendationScore, recommendationFilter, customParams, clanID)) 
			{
				ObjectResponse<Clan> clanResponse = await Session.ObjectRequest<Clan>(request, ct);
				clan = clanResponse.Value;
                clan.Session = Session;
                clan.Caller = Session.Credential;
			}
			return clan;
		}

		public async Task<Clan> LeaveClan(string clanId, CancellationToken ct)
		{
			Log.Debug($"ClanService.LeaveClan(clanId:{clanId})", "ClanService");
			using(FedRequestMessage request = ClanApi.LeaveClan(Session, clanId))
			{
				ObjectResponse<Clan> response = await Session.ObjectRequest<Clan>(request, ct);
				ct.ThrowIfCancellationRequested();
				return response.Value;
			}
		}

		public async Task<Clan> GetClan(CancellationToken ct, String clanId, bool isMyClan) { 

			Clan clan;
			using(FedRequestMessage request = ClanApi.ShowClan(Session, clanId)) 
			{ 
				JsonResponse response = await Session.JsonRequest(request, ct);
				ct.ThrowIfCancellationRequested();

				JObject clanJson = response.Token as JObject;

				clan = clanJson.ToObject<Clan>();
				clan.Session = Session;
				clan.Caller = Session?.Credential ?? default;

				await clan.GetAllMembers(ct);
				ct.ThrowIfCancellationRequested();
			}
			return clan;
		}

		public async Task<System.Net.Http.HttpResponseMessage> JoinClan(CancellationToken ct, String clanId) {
            using (FedRequestMessage request = ClanApi.JoinClan(Session, clanId, true))
            {
                return await Federation.SendRequest(request, ct);
            }
        }

        public async Task<ClanMember> GetMemberOfClan(string clanId, Credential credential, CancellationToken ct)
        {
            ClanMember member = null;
            using(FedRequestMessage request = ClanApi.CheckMembership(Session, clanId, credential))
            {
                JObject jsonResponse = (await Session.JsonRequest(request, ct)).Token as JObject;
                if(ct.IsCancellationRequested)
                    return null;

                member = jsonResponse.ToObject<ClanMember>();
            }
            return member;
        }

		public async Task<List<Clan>> SearchClan(string category, int limit=100, int offset=0, bool random=false, CancellationToken ct = default(CancellationToken)) {
			List<Clan> searchResult = new List<Clan>();
			using(FedRequestMessage request = ClanApi.SearchClans(Session, category, limit, offset, random)) 
			{ 
				JArray jSearchResult = (await Session.JsonRequest(request, ct))?.Token as JArray;
				if(ct.IsCancellationRequested)
					return null;

				searchResult = jSearchResult.ToObject<List<Clan>>();

				searchResult?.ForEach(c => c.Session = Session);
			}
			
			return searchResult;
		}

        public async Task<List<Clan>> SearchClanByKeywords(string category, string keywords=null, int limit=100, int offset=0, CancellationToken ct = default(CancellationToken)) {
            if(string.IsNullOrWhiteSpace(keywords))
            {
                return await SearchClan(category, limit, offset, false, ct);
            }

            List<Clan> searchResult = new List<Clan>();
            using(FedRequestMessage request = ClanApi.SearchClansByKeywords(Session, category, keywords, limit, offset))
            {
                JArray jSearchResult = (await Session.JsonRequest(request, ct))?.Token as JArray;
                if(ct.IsCancellationRequested)
                    return null;

                searchResult = jSearchResult.ToObject<List<Clan>>();

                searchResult?.ForEach(c => c.Session = Session);
            }

            return searchResult;
        }

		public async Task<List<Clan>> SearchClansByMatchmakingScore(string category, int limit=100, int? score = null, CancellationToken ct = default(CancellationToken)) {
			List<Clan> searchResult = new List<Clan>();
			using(FedRequestMessage request = ClanApi.SearchClansByMatchmakingScore(Session, category, limit, score)) 
			{ 
				JArray jSearchResult = (await Session.JsonRequest(request, ct))?.Token as JArray;
				if(ct.IsCancellationRequested)
					return null;

				searchResult = jSearchResult.ToObject<List<Clan>>();

				searchResult?.ForEach(c => c.Session = Session);
			}
			
			return searchResult;
		}

		public async Task<List<Clan>> SearchClansByRecommendationScore(CancellationToken ct, string category, string filter, int limit=100, int? score = null ) {

			List<Clan> searchResult = new List<Clan>();
			using(FedRequestMessage request = ClanApi.SearchClansByRecommendationScore(Session, category, filter, limit, score)) 
			{ 
				JArray jSearchResult = (await Session.JsonRequest(request, ct))?.Token as JArray;
				if(ct.IsCancellationRequested)
					return null;

				searchResult = jSearchResult.ToObject<List<Clan>>();

				searchResult?.ForEach(c => c.Session = Session);
			}
			
			return searchResult;
		} 
	}
}

#endif
