using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Ixtarex.OnlinePlatform.Api;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Ixtarex.OnlinePlatform
{
	/// <summary>
	/// A player's stored profile, read and written in sections; each section is one part of the
	/// profile document, named by its selector.
	/// </summary>
	public class Profile
	{
		private readonly Dictionary<string, ProfileSection> sections = new Dictionary<string, ProfileSection>();

		internal Profile(Session session, Credential credential)
		{
			Session = session;
			Credential = credential;
		}

		public Session Session { get; }

		public Credential Credential { get; }

		/// <summary>
		/// The section kept under the name, created (not loaded) on first request; null if the name
		/// holds a section of another type.
		/// </summary>
		public T GetProfileSection<T>(string name) where T : ProfileSection
		{
			lock (sections)
			{
				if (!sections.TryGetValue(name, out ProfileSection section))
				{
					section = (ProfileSection)Activator.CreateInstance(typeof(T), this);
					sections[name] = section;
				}
				return section as T;
			}
		}

		/// <summary>
		/// The section kept under the name, loaded from the storage service if it is not yet.
		/// </summary>
		public async Task<T> GetProfileSection<T>(string name, CancellationToken ct) where T : ProfileSection
		{
			T section = GetProfileSection<T>(name);
			if (section != null && !section.IsLoaded)
			{
				await section.Load(ct);
			}
			return section;
		}

		public Task<StandardProfile> GetStandardProfile(CancellationToken ct)
		{
			return GetProfileSection<StandardProfile>("standard", ct);
		}

		public Task<T> GetGameProfile<T>(CancellationToken ct) where T : ProfileSection
		{
			return GetProfileSection<T>("game", ct);
		}
	}

	/// <summary>
	/// One part of a profile: the JSON at its selector, loaded and saved as text (ProfileString).
	/// IsModified tells whether the text differs from what was last loaded or saved.
	/// </summary>
	public class ProfileSection
	{
		private JObject jsonProfile;
		private string storedString;

		public ProfileSection(Profile profile, string selector)
		{
			Profile = profile;
			Selector = selector;
		}

		public Profile Profile { get; }

		public Session Session
		{
			get { return Profile.Session; }
		}

		public Credential Credential
		{
			get { return Profile.Credential; }
		}

		/// <summary>
		/// The dotted path of the section in the profile; empty for the whole profile.
		/// </summary>
		public string Selector { get; }

		public string Scope { get; set; } = "storage";

		public StorageApi.Visibility? Visibility { get; set; }

		public bool IsLoaded { get; private set; }

		/// <summary>
		/// The profile's version when the section was last loaded or saved.
		/// </summary>
		public EntityTagHeaderValue ETag { get; private set; }

		public virtual bool IsReadOnly
		{
			get { return false; }
		}

		public bool IsModified
		{
			get { return ProfileString != storedString; }
		}

		public virtual JObject JsonProfile
		{
			get { return jsonProfile ?? (jsonProfile = new JObject()); }
			protected set { jsonProfile = value; }
		}

		protected virtual string ProfileString
		{
			get { return JsonProfile.ToString(Formatting.None); }
			set { JsonProfile = JToken.Parse(string.IsNullOrWhiteSpace(value) ? "null" : value) as JObject; }
		}

		public async Task Load(CancellationToken ct)
		{
			using (var request = StorageApi.GetProfileFieldRequest(Session, Credential, "storage_ro", Selector))
			{
				var response = await Session.Federation.SendRequest(request, ct);
				ProfileString = await response.Content.ReadAsStringAsync();
				storedString = ProfileString;
				ETag = response.Headers.ETag;
				IsLoaded = true;
			}
		}

		public Task Save(CancellationToken ct)
		{
			return Save(false, ct);
		}

		/// <summary>
		/// With useEtag, the save fails with 412 (PreconditionFailed) if the profile changed on the
		/// server since this section last read or wrote it.
		/// </summary>
		public Task Save(bool useEtag, CancellationToken ct)
		{
			return SaveImplementation(StorageApi.Operation.Set, useEtag, ct);
		}

		protected virtual async Task SaveImplementation(StorageApi.Operation operation, bool useEtag, CancellationToken ct, [CallerFilePath] string file = "", [CallerMemberName] string member = "", [CallerLineNumber] int line = 0)
		{
			if (IsReadOnly)
			{
				return;
			}
			string value = ProfileString;
			using (var request = StorageApi.SetProfileRequest(Session, Credential, Scope, value, Selector, Visibility, operation, useEtag ? ETag : null, false))
			{
				var response = await Session.Federation.SendRequest(request, ct, file, member, line);
				storedString = value;
				ETag = response.Headers.ETag ?? ETag;
			}
		}

		/// <summary>
		/// Writes an empty object at the section's selector.
		/// </summary>
		public virtual Task CreateProfile(CancellationToken ct)
		{
			return Session.GetService<StorageService>().SetProfileField(Selector, "{}", Scope, Credential, Visibility, ct);
		}

		public static Task LoadSections(IEnumerable<ProfileSection> sections, CancellationToken ct)
		{
			return Task.WhenAll(sections.Select(x => x.Load(ct)));
		}

		/// <summary>
		/// Saves the sections that were modified.
		/// </summary>
		public static Task SaveSections(IEnumerable<ProfileSection> sections, CancellationToken ct)
		{
			return Task.WhenAll(sections.Where(x => x.IsModified).Select(x => x.Save(ct)));
		}
	}

	/// <summary>
	/// The standard fields at the top of every profile. The storage service keeps created,
	/// last_session and current_client_id; the player writes the others, and saving merges only
	/// those into the profile.
	/// </summary>
	public class StandardProfile : ProfileSection
	{
		private static readonly string[] WrittenFields = { "name", "language", "country", "xp" };

		public StandardProfile(Profile profile) : base(profile, "")
		{
		}

		public string Name
		{
			get { return (string)JsonProfile["name"]; }
			set { JsonProfile["name"] = value; }
		}

		public string Language
		{
			get { return (string)JsonProfile["language"]; }
			set { JsonProfile["language"] = value; }
		}

		public string Country
		{
			get { return (string)JsonProfile["country"]; }
			set { JsonProfile["country"] = value; }
		}

		public int Xp
		{
			get { return (int?)JsonProfile["xp"] ?? 0; }
			set { JsonProfile["xp"] = value; }
		}

		public DateTime Created
		{
			get { return (DateTime?)JsonProfile["created"] ?? default(DateTime); }
		}

		public DateTime LastSession
		{
			get { return (DateTime?)JsonProfile["last_session"] ?? default(DateTime); }
		}

		public string CurrentClientId
		{
			get { return (string)JsonProfile["current_client_id"]; }
		}

		public double TotalSpent
		{
			get { return (double?)JsonProfile["total_spent"] ?? 0; }
		}

		public DateTime LastPurchase
		{
			get { return (DateTime?)JsonProfile["last_purchase"] ?? default(DateTime); }
		}

		public TimeSpan TotalPlaytime
		{
			get { return TimeSpan.FromSeconds((double?)JsonProfile["total_playtime"] ?? 0); }
		}

		protected override string ProfileString
		{
			get { return new JObject(JsonProfile.Properties().Where(x => WrittenFields.Contains(x.Name)).Select(x => new JProperty(x))).ToString(Formatting.None); }
			set { base.ProfileString = value; }
		}

		protected override Task SaveImplementation(StorageApi.Operation operation, bool useEtag, CancellationToken ct, [CallerFilePath] string file = "", [CallerMemberName] string member = "", [CallerLineNumber] int line = 0)
		{
			return base.SaveImplementation(StorageApi.Operation.Merge, useEtag, ct, file, member, line);
		}
	}
}
