/*
 * Holds one clan member as deserialized from server JSON, including identity, presence and custom
 * properties, and lets another instance's data be merged into it. Score and Rank are stored as the
 * custom properties "_score" and "_rank", matching the underscore convention used for custom
 * fields.
 */
using Ixtarex.Collections;
using Newtonsoft.Json;

namespace Ixtarex.OnlinePlatform
{
	public class ClanMember : ICustomProperties
	{
		[JsonProperty(PropertyName = "credential")]
		public Credential Credential { get; private set; }

		/// <summary>
		/// The setter adds a "fed_id:" prefix unless the value already starts with "fed_id": "abc"
		/// becomes "fed_id:abc", "fed_id:abc" stays as is, and null becomes "fed_id:".
		/// </summary>
		[JsonProperty(PropertyName = "fed_id")]
		private string fedID { get { return FedId; } set { FedId = value?.StartsWith("fed_id") == true ? value : "fed_id:" + value; } }
		/// <summary>
		/// The Fed ID of the player
		/// </summary>
		public Credential FedId { get; private set; }

		[JsonProperty(PropertyName = "name")]
		public string Name { get; set; }

		[JsonProperty(PropertyName = "status_line")]
		public string StatusLine { get; private set; }

		[JsonProperty(PropertyName = "game")]
		public string GameProductId { get; private set; }

		[JsonProperty(PropertyName = "avatar")]
		public string AvatarUrl { get; private set; }

		[JsonProperty(PropertyName = "online")]
		public bool Online { get; set; }

		/// <summary>
		/// Starts at -1, and because null JSON values are ignored, -1 remains when the server sends
		/// no value.
		/// </summary>
		[JsonProperty(PropertyName = "seconds_since_last_status_change", NullValueHandling = NullValueHandling.Ignore)]
		public int SecondsSinceLastStatusChange { get; private set; } = -1;

		/*!
		* \return A custom score player value of this member.
		*/
		public int Score
		{
			// Reads "_score" with 0 as the default when the property is absent.
			get { return CustomProperties.Get("_score", 0); }
			set { CustomProperties.AddOrReplace("_score", value); }
		}

		/*!
		* \return A custom rank code string value of this member.
		*/
		public string Rank
		{
			get { return CustomProperties.Get("_rank", ""); }
			set { CustomProperties.AddOrReplace("_rank", value); }
		}

		/*!
		* \return The member custom properties.
		*/
		public CustomProperties CustomProperties { get; internal set; }

		internal ClanMember()
		{
			CustomProperties = new CustomProperties();
		}

		/// <summary>
		/// Overwrites every plain field with the other member's values, but merges custom
		/// properties, so keys present only on this member survive.
		/// </summary>
		public void MergeClanMember(ClanMember other)
		{
			Credential = other.Credential;
			FedId = other.FedId;
			Name = other.Name;
			SecondsSinceLastStatusChange = other.SecondsSinceLastStatusChange;
			StatusLine = other.StatusLine;
			GameProductId = other.GameProductId;
			AvatarUrl = other.AvatarUrl;
			Online = other.Online;

			foreach(var prop in other.CustomProperties)
			{
				CustomProperties.AddOrReplace(prop.Key, prop.Value);
			}
		}
	}
}
