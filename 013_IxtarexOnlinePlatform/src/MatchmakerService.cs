#if ENABLE_GLOFT

using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Ixtarex.Logs;
using Newtonsoft.Json.Linq;

namespace Ixtarex.OnlinePlatform
{
	public class MatchmakerService : Service
	{
		/// <summary>
		/// Request a new match or to join a late match
		/// </summary>
		/// <param name="serverType">Room's server type. e.g.: launch, automatch</param>
		/// <param name="ct">CancellationToken for this task.  Pass this to signal a cancellation request.</param>
		/// <returns></returns>
		public async Task<Room> QuickLaunch( string serverType, CancellationToken ct )
		{
			using( FedRequestMessage request = MatchmakerApi.GetQuickLaunch( Session, serverType ) )
			{
				JsonResponse response = await JsonRequest( request, ct );
				ct.ThrowIfCancellationRequested();

				return new Room( response.Token );
			}
		}

		/// <summary>
		/// Request a new match or to join a late match filtered by some Automatcher
		/// </summary>
		/// <param name="serverType">Room's server type. e.g.: launch, automatch</param>
		/// <param name="automatcher">Automatcher related to some Matchmaker</param>
		/// <param name="user">A representation of the calller of automatch, he will be joined if a room is found, or be the owner member if a new one is created.</param>
		/// <param name="timeout">This timeout value that the Matchmaker will have to find a match before creating another room</param>
		/// <param name="filters">It helps you join a certain match by searching for the values you pass matching and matches only inside the room's settings defined</param>
		/// <param name="score">Useful to divide the matchmaking in ranges of levels/scores, - score: score to be searched</param>
		/// <param name="scoreMinRange">scoreMinRange: minimum value of score to be searched</param>
		/// <param name="scoreMaxRange">scoreMaxRange: maximum value of score to be searched</param>
		/// <param name="scoreAutomatchEnabled">scoreAutomatchEnabled: if true, if the room does not have enough users, it will increase the ranges defined until it reaches another level/score grupment</param>
		/// <param name="fill">If there are less users connected than the fill value, it will create a new room instead of joining this one</param>
		/// <param name="midgameJoin">Boolean flag. When TRUE, players can join the room with the game match already started </param>
		/// <param name="joins">Decides what happens when the room is full: ALLOW_JOINS_UNTIL_CAPACITY/DENY_JOINS/CALLBACK</param>
		/// <param name="instant">Boolean flag. When TRUE, the server does not wait for the Matchmaker timer to expire, it will create a room and cache and return. (Timeout=0)</param>
		/// <param name="country">country: The country which was chosen in server</param>
		/// <param name="team_room_id">Team room id. Used to create another room that is linked to this one by the matchmaker.</param>
		/// <param name="ct">CancellationToken for this task.  Pass this to signal a cancellation request.</param>
		/// <returns></returns>
		public async Task<Room> Automatch(string serverType, string automatcher, RoomUser user, int? timeout = null, Dictionary<string,object> filters = null, int? score = null, int? scoreMinRange = null, int? scoreMaxRange = null, bool? scoreAutomatchEnabled = null, int? fill = null, bool? midgameJoin = null, int? joins = null, bool? instant = null, string country = null, string team_room_id = null, int? maxTags = null, CancellationToken ct = default(CancellationToken))
		{
			using( FedRequestMessage request = MatchmakerApi.GetAutomatch( Session, serverType, automatcher, user.ToString(), timeout, filters, score, scoreMinRange, scoreMaxRange, scoreAutomatchEnabled, fill, midgameJoin, joins, instant, country, team_room_id, maxTags) )
			{
				JsonResponse response = await JsonRequest( request, ct);
				ct.ThrowIfCancellationRequested();

				return new Room( response.Token );
			}
		}

		public async Task<List<Room>> FindRooms( string serverType, Dictionary<string,object> filters, int limit, CancellationToken ct )
		{
			try
			{
				using( FedRequestMessage request = MatchmakerApi.FindRooms( Session, serverType, filters, limit ) )
				{
					JsonResponse response = await JsonRequest( request, ct );
					ct.ThrowIfCancellationRequested();
				
					Log.Info($"[{Session?.Credential}] FindRooms response: { response.Token}", "Online");
				
					JArray array = response.Token as JArray;

					List<Room> result = new List<Room>();

					foreach (JToken roomResult in array)
					{
						result.Add(new Room(roomResult));
					}

					return result;
				}
			}
			catch ( Exception e )
			{
				Log.Error($"[{Session?.Credential}] FindRooms failed", "Online", null, e);
				return new List<Room>();
			}
			
		}
	}
}

#endif
