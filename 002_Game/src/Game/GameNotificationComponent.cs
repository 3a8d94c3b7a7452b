/*
 * Manages the game's local notifications. They are built from the loaded player profile and
 * handled when they arrive. When a profile loads, or the UI bridge raises ChestsRequested, the
 * rule set is regenerated from that profile. On clients, pending local notifications are then
 * cancelled and the chest-unlock and day-1 retention notifications are scheduled again. The
 * scheduler is created in the constructor and holds the rule set that OnCreate assigns. Several
 * properties here only forward to that scheduler. Incoming notifications have their JSON user data
 * parsed and their time-to-live checked, then are mapped to a menu redirection.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;

using Ixtarex.Engine;
using Ixtarex.Engine.Notifications;
using Ixtarex.Engine.Scripting;
using Ixtarex.Module;
using Ixtarex.Util;
using Ixtarex.Aspects;

using UserInterface;
using Newtonsoft.Json.Linq;

namespace Game
{
    [Component("Game Specific/Notification", false)]
    public class GameNotificationComponent : NotificationComponent
    {
        /// <summary>
        /// Set in OnStart and may stay null when the world has no MainBridgeComponent; OnStop
        /// unsubscribes through the same reference.
        /// </summary>
        private MainBridgeComponent _bridge = null;

        /// <summary>
        /// When true, HandleMessage acts on every notification, not only those that launched the
        /// app or arrived while it was in the background.
        /// </summary>
        public bool AlwaysHandleReceivedNotifications { get; set; } = false;
        public delegate void OnLocalNotificationsEnabledChangedDelegate(GameNotificationComponent sender, bool value);
        public event OnLocalNotificationsEnabledChangedDelegate OnLocalNotificationsEnabledChanged;

        /// <summary>
        /// Backing field for LocalNotificationsEnabled; starts enabled.
        /// </summary>
        private bool localNotificationsEnabled = true;

        /// <summary>
        /// Created once in the constructor and exposed through the overridden Scheduler property,
        /// so base-class calls and the forwarding properties below reach the same instance.
        /// </summary>
        private GameNotificationScheduler _Scheduler = null;
        public override IScheduler Scheduler { get => _Scheduler; }

        public GameNotificationComponent()
        {
            // The scheduler's base is built from this component's System, so the System must
            // already be usable when the constructor runs.
            _Scheduler = new GameNotificationScheduler(this);
            this.SoundName = "sfx_pn";
        }

        public bool LocalNotificationsEnabled
        {
            get
            {
                return localNotificationsEnabled;
            }

            set
            {
                // Only a real change acts, so assigning the current value neither cancels,
                // reschedules nor raises the event.
                if (localNotificationsEnabled != value)
                {
                    localNotificationsEnabled = value;

                    if (!localNotificationsEnabled)
                    {
                        // Cancelling is posted through the application's Context instead of being
                        // called inline.
                        GameApplication.Instance.Context.Post((_) => System.CancelAllLocalNotifications(), null);
                    }
                    else
                    {
                        // Re-enabling schedules only the seven retention notifications; chest
                        // notifications are not scheduled again here.
                        ScheduleRetentionNotifications();
                    }

                    // Raised after the cancel or reschedule has been started, with the new value.
                    OnLocalNotificationsEnabledChanged?.Invoke(this, localNotificationsEnabled);
                }
            }
        }

        public bool IsServer
        {
            get
            {
                // World.IsServer is nullable; an unknown (null) value counts as not a server.
                bool? b = World.IsServer.HasValue ? World.IsServer.Value : null;
                return b.HasValue ? b.Value : false;
            }
        }

        /// <summary>
        /// Forwards to the scheduler and stores nothing on the component.
        /// </summary>
        public bool IsDelayReduced
        {
            get => _Scheduler.IsDelayReduced;
            set => _Scheduler.IsDelayReduced = value;
        }

        public bool SimulateDelay
        {
            get => _Scheduler.SimulateDelay;
            set => _Scheduler.SimulateDelay = value;
        }

        #region Data Structures

        /// <summary>
        /// Assigned only in ProfileLoaded; stays null until a profile of this type loads, and every
        /// scheduling path checks it first.
        /// </summary>
        public TORBELIXPlayerProfileComponent CurrentProfile
        {
            get;
            private set;
        }

        public TimeLimitedEventsComponent TLE { get; private set; }
        /// <summary>
        /// OnCreate assigns a GameNotificationRuleSet here. ResetNotifications and ProfileLoaded
        /// cast it back with `as` and call it directly, so the value must stay of that type.
        /// </summary>
        public RuleSet<ScheduleConfig> RuleSet
        {
            get => _Scheduler.RuleSet;
            set => _Scheduler.RuleSet = value;
        }

        public string DatabasePath { get; set; }
        public string TableName { get; set; }

        public override bool Verbose
        {
            get => base.Verbose;
            // Keeps the scheduler's Verbose flag equal to the component's.
            set
            {
                base.Verbose = value;
                Scheduler.Verbose = value;
            }
        }

        /// <summary>
        /// Subscribes to ProfileLoaded on the world and to the bridge's ChestsRequested; OnStop
        /// removes both with the same handlers.
        /// </summary>
        public override void OnStart()
        {
            base.OnStart();

            this.World.AddHandler<ProfileComponent.ProfileEventArgs>(ProfileComponent.ProfileLoaded, this.ProfileLoaded);

            this._bridge = SharedComponents.UserInterface.BridgeComponent.GetBridge<MainBridgeComponent>(this.World);

            if (this._bridge != null)
            {
                this._bridge.ChestsRequested += this.ProvideChestData;
            }
        }

        public override void OnStop()
        {
            base.OnStop();

            this.World.RemoveHandler<ProfileComponent.ProfileEventArgs>(ProfileComponent.ProfileLoaded, this.ProfileLoaded);

            if (this._bridge != null)
            {
                this._bridge.ChestsRequested -= this.ProvideChestData;
            }
        }

        public override void OnPostStart()
        {
            base.OnPostStart();            
        }

        #endregion

        #region Notification Timers
        /// <summary>
        /// Each Schedule method passes only a key and DateTime.Now. The real delay comes from that
        /// key's config, which GenerateRuleSetConfig builds, so the rule set must have been
        /// generated first.
        /// </summary>
        public void ScheduleTest()          => Scheduler.Schedule(GameNotificationRuleSet.Test_Key, DateTime.Now);
        public void CancelTest()            => Scheduler.Cancel(GameNotificationRuleSet.Test_Key, true);

        public void ScheduleAbsentDay1Hour1()     => Scheduler.Schedule(GameNotificationRuleSet.Day1_Hour1_Key, DateTime.Now);
        public void CancelAbsentDay1Hour1()       => Scheduler.Cancel(GameNotificationRuleSet.Day1_Hour1_Key, true);

        public void ScheduleAbsentDay1Hour4()     => Scheduler.Schedule(GameNotificationRuleSet.Day1_Hour4_Key, DateTime.Now);
        public void CancelAbsentDay1Hour4()       => Scheduler.Cancel(GameNotificationRuleSet.Day1_Hour4_Key, true);

        public void ScheduleAbsentDay1Hour10()    => Scheduler.Schedule(GameNotificationRuleSet.Day1_Hour10_Key, DateTime.Now);
        public void CancelAbsentDay1Hour10()      => Scheduler.Cancel(GameNotificationRuleSet.Day1_Hour10_Key, true);

        public void ScheduleAbsentDay1Hour16()    => Scheduler.Schedule(GameNotificationRuleSet.Day1_Hour16_Key, DateTime.Now);
        public void CancelAbsentDay1Hour16()      => Scheduler.Cancel(GameNotificationRuleSet.Day1_Hour16_Key, true);

        public void ScheduleAbsentDay1Hour19()    => Scheduler.Schedule(GameNotificationRuleSet.Day1_Hour19_Key, DateTime.Now);
        public void CancelAbsentDay1Hour19()      => Scheduler.Cancel(GameNotificationRuleSet.Day1_Hour19_Key, true);

        public void ScheduleAbsentDay1Hour22()    => Scheduler.Schedule(GameNotificationRuleSet.Day1_Hour22_Key, DateTime.Now);
        public void CancelAbsentDay1Hour22()      => Scheduler.Cancel(GameNotificationRuleSet.Day1_Hour22_Key, true);

        public void ScheduleAbsentDay1Hour23()    => Scheduler.Schedule(GameNotificationRuleSet.Day1_Hour23_Key, DateTime.Now);
        public void CancelAbsentDay1Hour23()      => Scheduler.Cancel(GameNotificationRuleSet.Day1_Hour23_Key, true);

        // Schedule all d1 day 1 retention notifications
        public void ScheduleRetentionNotifications()
        {
            ScheduleAbsentDay1Hour1();
            ScheduleAbsentDay1Hour4();
            ScheduleAbsentDay1Hour10();
            ScheduleAbsentDay1Hour16();
            ScheduleAbsentDay1Hour19();
            ScheduleAbsentDay1Hour22();
            ScheduleAbsentDay1Hour23();
        }

        // Schedule all chest notifications
        public void ScheduleChestsNotifications()
        {
            if (this.CurrentProfile != null)
            {
                foreach (var chest in this.CurrentProfile.BattleRewardChests)
                {
                    var state = chest.State;

                    if (state == DBMeta.ChestState.Unlocking)
                    {
                        Scheduler.Schedule("Chest" + chest.Id, DateTime.Now);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Calls the system's CancelAllLocalNotifications directly rather than cancelling key by
        /// key through the scheduler.
        /// </summary>
        public void CancelAllNotifications()
        {
            System.CancelAllLocalNotifications();
        }

        /// <summary>
        /// Mirrors ScheduleRetentionNotifications, cancelling the same seven keys.
        /// </summary>
        public void CancelRetentionNotifications()
        {
            CancelAbsentDay1Hour1();
            CancelAbsentDay1Hour4();
            CancelAbsentDay1Hour10();
            CancelAbsentDay1Hour16();
            CancelAbsentDay1Hour19();
            CancelAbsentDay1Hour22();
            CancelAbsentDay1Hour23();
        }

        /// <summary>
        /// Handler for the bridge's ChestsRequested event; it rebuilds everything through
        /// ResetNotifications.
        /// </summary>
        private void ProvideChestData()
        {
            ResetNotifications();
        }

        /// <summary>
        /// Same sequence as ProfileLoaded without setting ReadyToSchedule. Configs are regenerated
        /// first so that delays are measured from now. Everything is cancelled before scheduling so
        /// that earlier notifications don't remain alongside the new ones.
        /// </summary>
        public void ResetNotifications()
        {
            if (this.CurrentProfile != null)
            {
                var ruleset = this.RuleSet as GameNotificationRuleSet;

                ruleset.GenerateRuleSetConfig(this.CurrentProfile, this.World);

                // A server regenerates the configs but schedules and cancels nothing.
                if (!this.World.IsServer())
                {
                    this.CancelAllNotifications();
                    this.ScheduleChestsNotifications();

                    // Retention notifications are scheduled while D1 content is still locked or
                    // while time remains before the rollover. Example: unlocked with zero time
                    // left skips them; unlocked with 3 hours left schedules them.
                    var remainingTime = this.CurrentProfile.GetRemainingTimeToD1RetentionRollover();
                    if (!this.CurrentProfile.D1ContentUnlocked || remainingTime > TimeSpan.Zero)
                    {
                        this.ScheduleRetentionNotifications();
                    }
                }
            }
        }

        protected override void OnCreate()
        {
            base.OnCreate();

            // local notif
            this.RuleSet = new GameNotificationRuleSet();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        #region Handle received notification
        /// <summary>
        /// Starts the redirect without awaiting it, passing the level's cancellation token.
        /// </summary>
        protected void RedirectToMenu(PNMenuRedirections redirection)
          => MoreAsync.FireAndForgetTask(this._RedirectToMenu(redirection, this.World.LevelCancellationToken));

        /// <summary>
        /// Returns at once on a server; on a client it awaits the player profile from the profile
        /// manager with the given token.
        /// </summary>
        protected async Task _RedirectToMenu(PNMenuRedirections redirection, System.Threading.CancellationToken ct)
        {
            // Don't do anything on server
            if (this.World.IsServer())
            {
                return;
            }

            var profile = await this.World.GetProfileManager().GetUserComponentAsync<PlayerProfileComponent>(ct);
        }

        protected override void OnNotificationReceived(Notification notification)
        {
            // Base handling runs first, then this component's handling, then the badge count is
            // refreshed with false.
            base.OnNotificationReceived(notification);

            this.HandleMessage(notification);

            base.Badges.UpdateBadgeCount(false);
        }

        private void ProfileLoaded(Ixtarex.Util.IRoutedEventNode sender, ProfileComponent.ProfileEventArgs e)
        {
            // Any profile that is not a TORBELIXPlayerProfileComponent leaves CurrentProfile null, and
            // then nothing is scheduled.
            this.CurrentProfile = e.Profile as TORBELIXPlayerProfileComponent;

            if (this.CurrentProfile != null)
            {
            }

            if (this.CurrentProfile != null)
            {
                var ruleset = this.RuleSet as GameNotificationRuleSet;

                ruleset.GenerateRuleSetConfig(this.CurrentProfile, this.World);

                // Set only here, after the configs exist and before anything is scheduled.
                this.ReadyToSchedule = true;

                if (!this.World.IsServer())
                {
                    this.CancelAllNotifications();
                    this.ScheduleChestsNotifications();

                    var remainingTime = this.CurrentProfile.GetRemainingTimeToD1RetentionRollover();
                    if (!this.CurrentProfile.D1ContentUnlocked || remainingTime > TimeSpan.Zero)
                    {
                        this.ScheduleRetentionNotifications();
                    }
                }
            }
        }

        /// <summary>
        /// Client-only. The payload must pass a chain of checks before any redirect happens: a
        /// parsed JSON object, a "type" field, a master key found for that type, and not being
        /// expired. Any failed check returns silently.
        /// </summary>
        private void HandleMessage(Notification notif)
        {
            if (!IsServer)
            {
                // The user data is cut to at most 10 KiB before parsing. Empty data becomes "{}",
                // so only malformed JSON gives a null object.
                var data = this.SafeGetString(notif.UserData);
                var json = this.ParseData(string.IsNullOrEmpty(data) ? "{}" : data);

                if (this.Verbose)
                {
                }

                if (this.AlwaysHandleReceivedNotifications || notif.WasAppLaunchedFromNotification || notif.WasInBackground)
                {
                    // Try to safely get the type
                    if (json == null)
                    {
                        return;
                    }

                    var type = json.SafeGetString("type");

                    if (type == null)
                    {
                        return;
                    }

                    // Maps the payload's type to a rule set key; an unknown type returns null and
                    // the notification is ignored.
                    var masterKey = RuleSet.GetMasterKey(type);

                    if (masterKey == null)
                    {
                        return;
                    }

                    var redirect = RuleSet[masterKey];

                    // Check if the notification is expired
                    long timeToLive = RuleSet.GetTimeout(masterKey) ?? -1;

                    if (timeToLive == -1)
                    {
                        timeToLive = this.GetPayloadTimeout(notif);
                    }

                    if (timeToLive != -1)
                    {
                        var creationDate = this.GetCreatedDate(notif);

                        // A missing or unparsable creation date skips the expiry check, so the
                        // notification is handled. Example: created at 10:00 with a TTL of 3600
                        // seconds gives an end of 11:00, so it is dropped at 11:05.
                        if (creationDate != null)
                        {
                            var endDate = creationDate.Value.Add(TimeSpan.FromSeconds(timeToLive));
                            if (endDate < DateTime.Now)
                            {
                                return;
                            }
                        }
                    }

                    // Parse the menu redirection from the payload
                    var destination = (PNMenuRedirections)Enum.ToObject(typeof(PNMenuRedirections), redirect.MenuRedirection);

                    // Redirect to the menu / in game screen
                    this.RedirectToMenu(destination);

                    if (this.Verbose)
                    {
                    }
                }
                else
                {
                    if (this.Verbose)
                    {
                    }
                }
            }
        }

        #endregion

        #region JSON Payload Parsing Helpers

        /// <summary>
        /// Local and Remote notifications both read the TTL key from the user data. Other
        /// notification types, unparsable data or a missing key all give -1.
        /// </summary>
        private int GetPayloadTimeout(Notification notification)
        {
            int timeout = -1;
            switch (notification.Type)
            {
                case NotificationType.Local:
                    var a = ParseData(notification.UserData);

                    if (a != null)
                    {
                        timeout = a.SafeGetInt(this.TimeToLiveKey, -1);
                    }
                    break;
                case NotificationType.Remote:
                    timeout = this.ParseData(notification.UserData)?.SafeGetInt(this.TimeToLiveKey, -1) ?? -1;
                    break;
            }

            return timeout;
        }

        /// <summary>
        /// Reads the creation-date string the same way as GetPayloadTimeout and parses it with
        /// DateTime.TryParse. Returns null when the type is unknown, the key is absent or parsing
        /// fails.
        /// </summary>
        private DateTime? GetCreatedDate(Notification notification)
        {
            string dateString = null;
            switch (notification.Type)
            {
                case NotificationType.Local:
                    var a = ParseData(notification.UserData);

                    if (a != null)
                    {
                        dateString = a.SafeGetString(this.CreationDateKey);
                    }
                    break;
                case NotificationType.Remote:
                    dateString = this.ParseData(notification.UserData)?.SafeGetString(this.CreationDateKey);
                    break;
            }            

            if (dateString != null)
            {
                DateTime v;
                if (DateTime.TryParse(dateString, out v))
                {
                    return v;
                }
            }

            return null;
        }

        /// <summary>
        /// Uses the scheduler's key names, so the fields read here are the ones MakeJsonPayload
        /// writes.
        /// </summary>
        private string TimeToLiveKey => GameNotificationScheduler.TimeToLive_Key;
        private string CreationDateKey => GameNotificationScheduler.CreationDate_Key;

        /// <summary>
        /// Null or empty input parses as an empty object. Malformed JSON returns null because
        /// JsonException is caught; other exceptions still propagate.
        /// </summary>
        private JObject ParseData(string jsonData)
        {
            try
            {
                return Json.LoadObject(string.IsNullOrEmpty(jsonData) ? "{}" : jsonData);
            }
            catch (Newtonsoft.Json.JsonException)
            {
                return null;
            }
        }

        /// <summary>
        /// Null stays null; longer strings are cut to bufferMax characters. Example: with the
        /// default of 10240, a 15000-character string keeps its first 10240.
        /// </summary>
        private string SafeGetString(string source, int bufferMax = 10 * 1024)
        {
            return source?.Substring(0, Math.Min(source.Length, bufferMax));
        }

        #endregion
    }
}
