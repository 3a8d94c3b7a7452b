/*
 * Pairs a clan wall post with extra fields read from JSON under the names Type, Receiver and
 * TriggeredBy; the setters are internal, so only this assembly fills them.
 */
using Newtonsoft.Json;

namespace Ixtarex.OnlinePlatform
{
	public class ClanWallPost
	{
		public Wall OriginalPost
		{
			get;
			internal set;
		}

		public ClanWallPostExtraFields ExtraFields
		{
			get;
			internal set;
		}
	}
	public class ClanWallPostExtraFields
	{
		[JsonProperty("Type")]
		public ClanNotifictionType Type
		{
			get;
			internal set;
		}

		[JsonProperty("Receiver")]
		public ClanMember Receiver
		{
			get;
			internal set;
		}

		[JsonProperty("TriggeredBy")]
		public ClanMember TriggeredBy
		{
			get;
			internal set;
		}
	}
}
