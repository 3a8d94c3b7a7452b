using System;
using System.Threading;
using System.Threading.Tasks;
using Ixtarex.Engine;
using Ixtarex.OnlinePlatform;

namespace Game
{
    /// <summary>
    /// A player's profile on its profile object. Once the object is complete (at start) the profile
    /// is loaded: Init runs once, Initialized and ProfileLoaded are raised. SaveProfile runs one save at a time
    /// (DoSaveProfile); the base saves the standard fields of the player's stored profile.
    /// </summary>
    public abstract class MainProfileComponent : ProfileComponent
    {
        Task saving = Task.CompletedTask;
        readonly object saveLock = new object();

        public event EventHandler Initialized;

        public bool IsInitialized { get; private set; }

        public bool IsDeveloper { get; set; }

        /// <summary>Minutes between two saves while AutoSave is on.</summary>
        public int AutoSaveIntervalMinutes { get; set; } = 5;

        /// <summary>The name the player's credential gives (user name of "type:name").</summary>
        public string Alias
        {
            get { return Session?.Credential.Username; }
        }

        public override void OnStart()
        {
            base.OnStart();
            OnProfileLoaded();
        }

        protected virtual void Init()
        {
        }

        /// <summary>Called when the profile's values are in place: the first call initializes the profile; each tells ProfileLoaded.</summary>
        protected virtual void OnProfileLoaded()
        {
            if (!IsInitialized)
            {
                Init();
                IsInitialized = true;
                Initialized?.Invoke(this, EventArgs.Empty);
            }
            World.RaiseEvent(ProfileLoaded, new ProfileEventArgs(this));
        }

        protected virtual void OnProfileUnloaded()
        {
        }

        /// <summary>Loads the standard fields of the player's stored profile again.</summary>
        public virtual async Task ReloadProfileAsync(CancellationToken ct)
        {
            if (Session == null)
                return;
            var standard = Session.GetService<StorageService>().GetProfile().GetProfileSection<StandardProfile>("standard");
            await standard.Load(ct);
        }

        /// <summary>
        /// Saves the profile. With joinRunning, a save already running is the one awaited; without,
        /// a new save starts after it.
        /// </summary>
        public Task SaveProfile(CancellationToken ct, bool joinRunning = true)
        {
            lock (saveLock)
            {
                if (joinRunning && !saving.IsCompleted)
                    return saving;
                var previous = saving;
                saving = SaveAfter(previous, ct);
                return saving;
            }
        }

        async Task SaveAfter(Task previous, CancellationToken ct)
        {
            try
            {
                await previous;
            }
            catch (Exception)
            {
            }
            await DoSaveProfile(ct);
        }

        protected virtual async Task DoSaveProfile(CancellationToken ct)
        {
            if (Session == null)
                return;
            var standard = await Session.GetService<StorageService>().GetProfile().GetStandardProfile(ct);
            PrepareStandard(standard);
            if (standard.IsModified)
                await standard.Save(ct);
        }

        /// <summary>Sets the standard fields that the profile holds, before they are saved.</summary>
        protected virtual void PrepareStandard(StandardProfile profile)
        {
        }
    }
}
