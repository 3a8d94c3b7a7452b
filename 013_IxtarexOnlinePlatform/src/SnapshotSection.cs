using Newtonsoft.Json.Linq;

namespace Ixtarex.OnlinePlatform
{
	/// <summary>
	/// The snapshot of a profile: the few fields that other players see of it (name, currencies,
	/// last login, trophies), kept under "snapshot".
	/// </summary>
	public class SnapshotSection : ProfileSection
	{
		public SnapshotSection(Profile profile) : base(profile, "snapshot")
		{
		}

		public Snapshot GetSnapshot()
		{
			return new Snapshot(JsonProfile);
		}

		/// <summary>The snapshot's named fields, read from and written to the section's JSON.</summary>
		public class Snapshot
		{
			private readonly JObject json;

			internal Snapshot(JObject json)
			{
				this.json = json;
			}

			public string PlayerName
			{
				get { return (string)json["PlayerName"]; }
				set { json["PlayerName"] = value; }
			}
		}
	}
}
