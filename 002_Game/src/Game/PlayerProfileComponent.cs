/*
 * Holds the player's synced profile state: currencies, xp and level, inbox, achievements,
 * rating-popup flags, telemetry counters and FTUE flags. It wires the profile to server
 * connections, messaging, ads, IAP and CRM components in OnStart and Init, and detaches in OnStop
 * and OnDestroy. Most setters go through NotifySet. OnPropertyChanged reacts to a few names and
 * then calls Sync, and SynchronizeForConnection later decides per connection whether to send.
 * DoSaveProfile writes the game section. When that section changed, it also saves the standard,
 * snapshot and matchers sections together. On the server, an autosave timer checked every update
 * drives periodic saves. Many methods use the remote pattern: forward when the context says so,
 * otherwise run locally.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Ixtarex;
using Ixtarex.Engine;
using Ixtarex.Logs;
using Ixtarex.Sequences;
using Connection = Ixtarex.Engine.Connection;
using StandardCrm = Ixtarex.OnlinePlatform.StandardCrm;
using Ixtarex.VSSFramework;
using Ixtarex.Util;
using Ixtarex.OnlinePlatform;
using static Ixtarex.OnlinePlatform.Messaging;
using SharedComponents;
using System.Threading.Tasks;
using Ixtarex.Engine.Math;
using Game.Base;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UserInterface;
using Ixtarex.Templates;
using System.Threading;
using Ixtarex.Aspects;
using Ixtarex.Casper;
using Ixtarex.DeltaDNA;
using TableLoader = Ixtarex.Engine.TableLoader;

namespace Game
{
    [Component("Game Specific/MetaGame/Profile", false)]
    public partial class PlayerProfileComponent : MainProfileComponent, ISynchronizable, ICrmStandardDataProvider
    {
        /// <summary>
        /// Fetched from the same GameObject in OnCreate. It may be null, so GentleTrophies and
        /// PrepareLeagueMatchers check it first.
        /// </summary>
        LeagueComponent leagueComponent;
        SocialComponent socialComponent;
        /// <summary>
        /// First active InboxComponent of the World, looked up in OnStart. Its message handler is
        /// attached and detached only when it is not null.
        /// </summary>
        InboxComponent inboxComponent;

        /// <summary>
        /// Raised on the World by CompletedProfileSave at the end of every DoSaveProfile pass that
        /// reaches it, carrying this profile.
        /// </summary>
        public static readonly RoutedEvent<ProfileFinishedSavingArgs> OnProfileSaveCompleted = new RoutedEvent<ProfileFinishedSavingArgs>(RoutingStrategy.Direct);

        public event EventHandler<string> OnNameChanged;

        /// <summary>
        /// Relay only: the body forwards the call when the remote context requests it and does
        /// nothing locally.
        /// </summary>
        [Remote(RemoteAttribute.Permission.Server, RemoteAttribute.Permission.Client, true)]
        public void NotifyClientReadyToOpenFreeCrate()
        {
            RemoteCallContext remote = this.RemoteCall(true, "NotifyClientReadyToOpenFreeCrate");
            if (remote.ShouldInvoke)
            {
                remote.Invoke();
            }
        }


        bool allCratesFull;
        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately)]
        [TemplateIgnore]
        public bool AllCratesFullPointcutQueued
        {
            get
            {
                return this.allCratesFull;
            }

            private set
            {
                NotifySet(ref this.allCratesFull, value);
            }
        }

        #region Lifecycle
        /// <summary>
        /// Resolves collaborators, hooks server connection tracking or sends the client id, and
        /// subscribes to SynchronizationReady. It does all of this before base.OnStart runs.
        /// </summary>
        public override void OnStart()
        {
            inboxComponent = World.EnumerateActiveComponents<InboxComponent>(default(ComponentGroupOptions)).FirstOrDefault();
            // The currency definitions live on the GameObject's grandparent. A missing parent at
            // either level leaves CurrencyDefinitions null.
            CurrencyDefinitions = GameObject.Parent?.Parent?.GetComponent<CurrenciesComponent>();

            if (World.IsServer())
            {
                World.GetServer().ConnectionAdded += Server_ConnectionAdded;
                World.GetServer().ConnectionClosed += Server_ConnectionClosed;

                // Connections that existed before this component started never raise
                // ConnectionAdded. They are fed through the same handler so they also get a forced
                // first sync.
                foreach (Connection connection in World.GetServer().Connections)
                {
                    Server_ConnectionAdded(this, connection);
                }
            }
            else
            {
                // On a client, the application's ClientId is stored here and, through
                // InitClientId's remote call, also sent across.
                InitClientId(GameApplication.Instance.ClientId);
            }

            World.GetSynchronization().SynchronizationReady += OnSynchronizationReady;
            base.OnStart();
        }

        /// <summary>
        /// Reverses OnStart and the subscriptions made by the async Init helpers, then clears
        /// reward popup handlers before base.OnStop.
        /// </summary>
        public override void OnStop()
        {
            World.GetSynchronization().SynchronizationReady -= OnSynchronizationReady;

            // The messaging, ads and IAP handlers are only ever attached from Init, so detaching
            // is attempted only once the profile is initialized.
            if (IsInitialized)
            {
                if (World.GetMessaging() != null)
                {
                    MessagingSessionComponent messagingSession = World.GetMessaging().GetUserComponent<MessagingSessionComponent>(FedId);
                    if (messagingSession != null)
                    {
                        if (inboxComponent != null)
                        {
                            messagingSession.GetTransport(MessagingTransportType.Secured).MessageReceived -= inboxComponent.InboxMessage_MessageReceived;
                            messagingSession.GetTransport(MessagingTransportType.Unsecured).MessageReceived -= inboxComponent.InboxMessage_MessageReceived;
                        }
                        messagingSession.GetTransport(MessagingTransportType.Secured).MessageReceived -= SecuredMessage_MessageReceived;
                    }
                }

                // GetCRM may return null. The null-conditional then yields null and the removal is
                // skipped.
                AdsComponent ads = World.GetCRM()?.GetUserComponent<AdsComponent>(FedId);
                if (ads != null)
                {
                    ads.RewardReceived -= Ads_RewardReceived;
                }

                IapStoreComponent iapStore = World.GetCRM()?.GetUserComponent<IapStoreComponent>(FedId);
                if (iapStore != null)
                {
                    iapStore.PurchaseCompleted -= IapStore_PurchaseCompleted;
                    iapStore.GoogleRedeemCode -= IapStore_GoogleRedeemCodeClaimed;
                }
            }

            if (World.IsServer())
            {
                World.GetServer().ConnectionAdded -= Server_ConnectionAdded;
                World.GetServer().ConnectionClosed -= Server_ConnectionClosed;
                // Queued forced syncs belong to this server's live connections, so they are
                // dropped together with the connection handlers.
                forceSynchronizeAfterLoadConnections.Clear();
            }

            bundleRewardsPopupHandler = null;

            base.OnStop();
        }

        /// <summary>
        /// Reacts only to the CRM of this profile's own Session. On the server, it caches the
        /// SocialComponent and subscribes so that CRM give_object actions become rewards.
        /// </summary>
        public void Social_SocialLoaded(object sender, CrmManager.CRMEventArgs e)
        {
            if (e.Crm.Session == Session)
            {
                if (World.IsServer())
                {
                    socialComponent = e.Crm.GetComponent<SocialComponent>();
                    e.Crm.PointcutActionTriggered += CrmComponent_OnPointCutActionTriggered;
                }
            }
        }

        /// <summary>
        /// Sync is requested and Initialized is hooked before base.OnCreate, so the handler is in
        /// place however quickly initialization completes.
        /// </summary>
        protected override void OnCreate()
        {
            Sync();
            leagueComponent = GameObject.GetComponent<LeagueComponent>();
            Initialized += PlayerProfileComponent_Initialized;
            base.OnCreate();
        }

        protected override void OnProfileLoaded()
        {
            base.OnProfileLoaded();
        }

        /// <summary>
        /// Undoes Init's subscriptions. WillLinkAccount exists only on clients. On the server,
        /// Social_SocialUnloaded is called directly to remove both CRM routed handlers.
        /// </summary>
        protected override void OnDestroy()
        {
            World.AppFocusGained -= OnEnterForeground;
            Initialized -= PlayerProfileComponent_Initialized;

            if (!World.IsServer())
            {
                World.GetAuthentication().WillLinkAccount -= Authentication_WillLinkAccount;
            }

            World.GetSynchronization().SynchronizationStarted -= Synchronization_SynchronizationStarted;
            if (World.IsServer())
            {
                Social_SocialUnloaded(null, null);
            }
            base.OnDestroy();
        }

        /// <summary>
        /// Recomputes the level first. The local player's profile then measures the server time
        /// offset and refreshes it whenever the app regains focus. Clients hook account linking and
        /// clan reloads. Servers start the messaging, ads and IAP subscriptions without awaiting
        /// them, and register for CRM events.
        /// </summary>
        protected override void Init()
        {
            base.Init();

            ComputeLevel(true);

            if (BelongsToLocalPlayer)
            {
                World.AppFocusGained += OnEnterForeground;
                CheckLocalTimeDiff();

                if (!World.IsServer())
                {
                    World.GetAuthentication().WillLinkAccount += Authentication_WillLinkAccount;
                    InitClanAsync(CancellationToken).FireAndForgetTask();
                }
            }

            if (World.IsServer())
            {
                InitMessagingSessionAsync(CancellationToken).FireAndForgetTask();
                InitAdsAsync(CancellationToken).FireAndForgetTask();
                InitIapAsync(CancellationToken).FireAndForgetTask();

                World.GetSynchronization().SynchronizationStarted += Synchronization_SynchronizationStarted;
                // Both CRMLoaded and CRMUnloaded route to Social_SocialLoaded.
                // Social_SocialUnloaded removes exactly these two registrations.
                World.AddHandler(CrmManager.CRMLoaded, new RoutedEventHandler<CrmManager.CRMEventArgs>(Social_SocialLoaded));
                World.AddHandler(CrmManager.CRMUnloaded, new RoutedEventHandler<CrmManager.CRMEventArgs>(Social_SocialLoaded));
            }

            if (MainLoop.IsEditor)
            {
                // In the editor every profile counts as a developer, which also turns on currency
                // tracking in AddCurrency.
                IsDeveloper = true;
            }
        }

        /// <summary>
        /// The per-name reactions run only once the component is Created. The final Sync runs for
        /// every property change, created or not.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);

            if (Created)
            {
                switch (propertyName)
                {
                    case "Xp":
                        // The level is read before ComputeLevel so listeners get both values. For
                        // example, if Xp moves the level from 3 to 4, the args carry Level 4 and
                        // PreviousLevel 3.
                        int previousLevel = Level;
                        ComputeLevel();
                        OnPlayerXpChanged?.Invoke(this, new PlayerXpChangedArgs()
                        {
                            Xp = Xp,
                            Level = Level,
                            PreviousLevel = previousLevel
                        });
                        break;
                    case "GameProfileSection":
                        OnProfileChanged();
                        break;
                    case "AutoSave":
                        // Switching AutoSave pushes the next autosave a full interval into the
                        // future.
                        ResetAutoSaveTimer();
                        break;
                    case "MainMenuCarouselHistoryMaxSize":
                        if (StoreCarouselHistory != null && StoreCarouselHistory.Count > MainMenuCarouselHistoryMaxSize)
                        {
                            // Lowering the limit trims the oldest entries at the front. With 7
                            // entries and a new limit of 5, toRemove is 2 and indices 0 and 1 are
                            // removed.
                            int toRemove = StoreCarouselHistory.Count - MainMenuCarouselHistoryMaxSize;
                            StoreCarouselHistory.RemoveRange(0, toRemove);
                        }
                        break;
                    case "UnclaimedRewardsObject":
                        Sync();
                        break;
                }
            }

            Sync();
        }

        /// <summary>
        /// Only the local player's profile waits for its CRM user component once initialization
        /// completes.
        /// </summary>
        private void PlayerProfileComponent_Initialized(object sender, EventArgs e)
        {
            if (BelongsToLocalPlayer)
            {
                NotifyProfileLoadedAsync(CancellationToken).FireAndForgetTask();
            }
        }

        /// <summary>
        /// After forwarding, the value is also stored locally, so the calling side and the
        /// receiving side hold the same ClientId. PreparePlayerMatchers later writes it out.
        /// </summary>
        [Remote(RemoteAttribute.Permission.Client, RemoteAttribute.Permission.Any, true)]
        private void InitClientId(string clientId)
        {
            RemoteCallContext remote = this.RemoteCall(true, "InitClientId");
            if (remote.ShouldInvoke)
            {
                remote.Invoke(clientId);
            }

            ClientId = clientId;
        }

        private void Server_ConnectionAdded(object sender, Connection e)
        {
            // Each new connection is queued so that SynchronizeForConnection answers true for it
            // once, even when no Sync is pending.
            forceSynchronizeAfterLoadConnections.Add(e);
        }

        private void Server_ConnectionClosed(object sender, Connection e)
        {
            // A closed connection leaves the queue so it is not matched later.
            forceSynchronizeAfterLoadConnections.Remove(e);
        }

        /// <summary>
        /// One-shot handler. It unsubscribes on the first SynchronizationStarted, so
        /// FinishedTutorial is set once per subscription made in Init.
        /// </summary>
        private void Synchronization_SynchronizationStarted()
        {
            World.GetSynchronization().SynchronizationStarted -= Synchronization_SynchronizationStarted;
            FinishedTutorial = true;
        }

        private void Social_SocialUnloaded(IRoutedEventNode sender, CrmManager.CRMEventArgs e)
        {
            World.RemoveHandler(CrmManager.CRMLoaded, new RoutedEventHandler<CrmManager.CRMEventArgs>(Social_SocialLoaded));
            World.RemoveHandler(CrmManager.CRMUnloaded, new RoutedEventHandler<CrmManager.CRMEventArgs>(Social_SocialLoaded));
        }

        /// <summary>
        /// Waits until the CRM user component has been fetched. Nothing is awaited when the World
        /// has no CRM.
        /// </summary>
        private async Task NotifyProfileLoadedAsync(CancellationToken ct)
        {
            if (World.GetCRM() != null)
            {
                await World.GetCRM().GetUserComponentAsync<CRMComponent>(ct);
            }
        }

        /// <summary>
        /// Clients subscribe to clan reloads once the clan user component is available. A missing
        /// clan service or component is ignored.
        /// </summary>
        private async Task InitClanAsync(CancellationToken ct)
        {
            if (World.GetClan() != null)
            {
                ClanComponent clan = await World.GetClan().GetUserComponentAsync<ClanComponent>(ct);
                if (clan != null)
                {
                    clan.ClanReloaded += Clan_ClanReloaded;
                }
            }
        }

        private void Clan_ClanReloaded(ClanComponent sender, Clan clan)
        {
        }

        /// <summary>
        /// Waits for this FedId's IAP store and subscribes the purchase and Google redeem-code
        /// handlers. OnStop removes the same two.
        /// </summary>
        private async Task InitIapAsync(CancellationToken ct)
        {
            if (World.GetCRM() != null)
            {
                IapStoreComponent iapStore = await World.GetCRM().GetUserComponentAsync<IapStoreComponent>(FedId, ct);
                if (iapStore != null)
                {
                    iapStore.PurchaseCompleted += IapStore_PurchaseCompleted;
                    iapStore.GoogleRedeemCode += IapStore_GoogleRedeemCodeClaimed;
                }
            }
        }

        /// <summary>
        /// Waits for this FedId's ads component and subscribes Ads_RewardReceived, which OnStop
        /// removes.
        /// </summary>
        private async Task InitAdsAsync(CancellationToken ct)
        {
            if (World.GetCRM() != null)
            {
                AdsComponent ads = await World.GetCRM().GetUserComponentAsync<AdsComponent>(FedId, ct);
                if (ads != null)
                {
                    ads.RewardReceived += Ads_RewardReceived;
                }
            }
        }

        /// <summary>
        /// Inbox handlers go on both the secured and unsecured transports, and the profile's own
        /// handler only on the secured one, matching the removals in OnStop. Cancellation while
        /// waiting is swallowed because the task is fire-and-forget.
        /// </summary>
        private async Task InitMessagingSessionAsync(CancellationToken ct)
        {
            try
            {
                if (World.GetMessaging() != null)
                {
                    MessagingSessionComponent messagingSession = await World.GetMessaging().GetUserComponentAsync<MessagingSessionComponent>(FedId, ct);
                    if (messagingSession != null)
                    {
                        if (inboxComponent != null)
                        {
                            messagingSession.GetTransport(MessagingTransportType.Secured).MessageReceived += inboxComponent.InboxMessage_MessageReceived;
                            messagingSession.GetTransport(MessagingTransportType.Unsecured).MessageReceived += inboxComponent.InboxMessage_MessageReceived;
                        }
                        messagingSession.GetTransport(MessagingTransportType.Secured).MessageReceived += SecuredMessage_MessageReceived;
                    }
                }
            }
            catch (OperationCanceledException)
            {
            }
        }

        /// <summary>
        /// The authentication layer waits on the TaskCompletionSource, so linking proceeds only
        /// after the forced save in OnLinkAccount.
        /// </summary>
        private void Authentication_WillLinkAccount(object sender, TaskCompletionSource<bool> e)
        {
            OnLinkAccount(e, CancellationToken).FireAndForgetTask();
        }

        private async Task OnLinkAccount(TaskCompletionSource<bool> e, CancellationToken ct)
        {
            await ForceSaveProfile(ct);
            // TrySetResult is used so the call does nothing if the source was already completed.
            e.TrySetResult(true);
        }

        private void OnSynchronizationReady()
        {
        }
        #endregion

        #region Async
        /// <summary>
        /// Expressed in minutes, as its description states. Initialized to 30 to match the
        /// DefaultValue.
        /// </summary>
        [DefaultValue(30)]
        [Mutable(true)]
        [Category("Async")]
        [Description("Time to complete an Async Contract in minutes")]
        public int ASyncContractDuration { get; set; } = 30;

        /// <summary>
        /// Created with the component. The private setter keeps the instance owned by the profile.
        /// </summary>
        [TemplateIgnore]
        public CrmStandardData CrmStandardData { get; private set; } = new CrmStandardData();


        [Mutable(true)]
        [DefaultValue(3)]
        [Description("Maximum and base amount of contracts that can be increased with ASyncContractSizeIncreasePerLevel")]
        [Category("Async")]
        public int ASyncContractsMax { get; set; }

        #region Currencies

        [DefaultValue("Design/MCVS_Gameplay.xlsx")]
        public String GameplayDatabasePath { get; set; } = "Design/MCVS_Gameplay.xlsx";

        /// <summary>
        /// Read-only view of Currencies under the enum name. It is 0 when the key is missing.
        /// </summary>
        [Category("Currencies")]
        [Mutable(true)]
        public int SoftCurrency
        {
            get
            {
                return GetCurrency(CurrencyType.SoftCurrency);
            }
        }


        [Category("Currencies")]
        [Mutable(true)]
        public int HardCurrency
        {
            get
            {
                return GetCurrency(CurrencyType.HardCurrency);
            }
        }

        [Browsable(false)]
        [Mutable(true)]
        [TemplateIgnore]
        public CurrenciesComponent CurrencyDefinitions { get; protected set; }

        /// <summary>
        /// Balances keyed by currency id. Enum overloads store under currency.ToString(), so the
        /// string and enum APIs share entries.
        /// </summary>
        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately, changeEveryNTimes: 4)]
        [TemplateIgnore]
        protected Dictionary<string, int> Currencies { get; set; } = new Dictionary<string, int>();

        /// <summary>
        /// Filled lazily by GetOrCreateCurrencyTracking. It is also the source for
        /// GetPotentialSpendingResult.
        /// </summary>
        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately, changeEveryNTimes: 4)]
        public Dictionary<string, CurrencyData> CurrenciesTracking { get; set; } = new Dictionary<string, CurrencyData>();

        /// <summary>
        /// The DefaultValue attribute only describes a default. The property itself starts null
        /// until a value is assigned.
        /// </summary>
        [DefaultValue("DefaultProfile.xlsx")]
        public String DatabasePath { get; set; }


        [Description("Fires when a currency has been changed (+ or - )")]
        public event EventHandler<CurrencySpentArgs> OnCurrencySpent;
        public event EventHandler<CurrencyReceivedArgs> OnCurrencyReceived;

        /// <summary>
        /// A missing id starts at the quantity and an existing one is increased, so a negative
        /// quantity lowers the balance with no floor. Sync and OnCurrencyReceived follow every
        /// call, including a quantity of zero.
        /// </summary>
        public void AddCurrency(string id, int quantity, RewardItem.TrackingSource source = default(RewardItem.TrackingSource), CurrencyPaymentType paiementType = CurrencyPaymentType.FREE)
        {
            if (!Currencies.ContainsKey(id))
            {
                Currencies[id] = quantity;
            }
            else
            {
                Currencies[id] += quantity;
            }

            Sync();

            OnCurrencyReceived?.Invoke(this, new CurrencyReceivedArgs()
            {
                Id = id,
                Quantity = quantity,
                Source = source
            });

            // Only positive gains are recorded in CurrenciesTracking, and only for Beltelio or
            // developer profiles.
            if (quantity > 0 && (IsBeltelio || IsDeveloper))
            {
                var tracking = GetOrCreateCurrencyTracking(id);
                tracking?.Add(quantity, paiementType);
            }
        }

        public void AddCurrency(CurrencyType currency, int qty, RewardItem.TrackingSource source, CurrencyPaymentType paiementType = CurrencyPaymentType.FREE)
        {
            AddCurrency(currency.ToString(), qty, source, paiementType);
        }

        /// <summary>
        /// Returns a result whose QuantityPaid is set only when the balance actually dropped. Every
        /// path past the early returns raises OnCurrencySpent, whether or not anything was paid.
        /// </summary>
        public CurrencySpendingResult SpendCurrency(string id, int quantity, GameTrackingComponent.SpendAction reason, GameTrackingComponent.Screen location, List<RewardItem> bought = null, GameTrackingComponent.ItemName item = GameTrackingComponent.ItemName.BUNDLE, int level = 0, bool forceNegativeValues = false)
        {
            bool hasChanged = false;

            CurrencySpendingResult ret = new CurrencySpendingResult(id, false);

            // Zero spends return immediately, with no Sync and no event.
            if (quantity == 0)
            {
                return ret;
            }

            // A null or empty id skips the balance change entirely but still raises
            // OnCurrencySpent, and QuantityPaid stays unset.
            if (!String.IsNullOrEmpty(id))
            {
                if (!Currencies.ContainsKey(id))
                {
                    // An unknown currency returns before any event is raised.
                    return ret;
                }

                // Spends only when affordable unless forced. A balance of 50 spending 80 stays at
                // 50 with QuantityPaid unset. Forced, it drops to -30.
                if (Currencies[id] >= quantity || forceNegativeValues)
                {
                    Currencies[id] -= quantity;
                    hasChanged = true;
                }

                // Clamps at zero unless negative values are forced. For example, 50 spending 50
                // ends at exactly 0.
                if (Currencies[id] <= 0 && !forceNegativeValues)
                {
                    Currencies[id] = 0;
                }

                Sync();
            }

            OnCurrencySpent?.Invoke(this,
                new CurrencySpentArgs()
                {
                    Id = id,
                    Quantity = quantity,
                    Action = reason,
                    Bought = bought,
                    Item = item,
                    Level = level,
                    Location = location
                });

            if (hasChanged)
                ret.QuantityPaid = quantity;

            return ret;
        }

        /// <summary>
        /// helper to check how much a quantity of currencies will actual amount to. e.g. quantity of free currencies that is left. 
        /// </summary>
        public CurrencySpendingResult GetPotentialSpendingResult(string id, int quantity)
        {
            // Creates the tracking entry if it is missing, then asks it about the quantity. This
            // reads CurrenciesTracking, not the Currencies balances.
            return GetOrCreateCurrencyTracking(id)?.Spend(quantity, false);
        }

        public CurrencySpendingResult SpendCurrency(CurrencyType currency, int qty, GameTrackingComponent.SpendAction reason, GameTrackingComponent.Screen location, GameTrackingComponent.ItemName item, int level = 0)
        {
            // Passes no bought list but keeps the caller's item name.
            return SpendCurrency(currency.ToString(), qty, reason, location, null, item, level);
        }

        public CurrencySpendingResult SpendCurrency(CurrencyType currency, int qty, GameTrackingComponent.SpendAction reason, GameTrackingComponent.Screen location, List<RewardItem> bought = null, int level = 0)
        {
            // Keeps the bought list and uses the default ItemName for the item.
            return SpendCurrency(currency.ToString(), qty, reason, location, bought, default(GameTrackingComponent.ItemName), level);
        }

        /// <summary>
        /// Missing ids answer false even for a quantity of 0, as do null or empty ids.
        /// </summary>
        public bool HasCurrency(string id, int quantity)
        {
            bool hasEnough = false;
            if (!String.IsNullOrEmpty(id))
            {
                if (Currencies.TryGetValue(id, out int current) && current >= quantity)
                {
                    hasEnough = true;
                }
            }

            return hasEnough;
        }

        public bool HasCurrency(CurrencyType currency, int qty)
        {
            return HasCurrency(currency.ToString(), qty);
        }

        /// <summary>
        /// Null returns -1, which callers can tell apart from a missing id's 0.
        /// </summary>
        public int GetCurrency(string id)
        {
            if (id == null)
            {
                return -1;
            }

            if (Currencies.TryGetValue(id, out int quantity))
            {
                return quantity;
            }

            return 0;
        }
        public int GetCurrency(CurrencyType currency)
        {
            return GetCurrency(currency.ToString());
        }

        /// <summary>
        /// Moves the balance to the target by adding or spending the difference, so the usual
        /// events and Sync still fire.
        /// </summary>
        public void SetCurrency(int value, string id, RewardItem.TrackingSource source, bool forceNegativeValues = false)
        {
            if (id == null)
            {
                return;
            }

            int current = 0;
            Currencies.TryGetValue(id, out current);

            // diff is current minus target. For example, 100 → 70 gives diff 30 and a spend of 30,
            // while 100 → 130 gives -30 and an add of 30.
            int diff = current - value;

            if (diff < 0)
            {
                AddCurrency(id, Math.Abs(diff), source);
            }
            else if (diff > 0)
            {
                // Spends from SetCurrency are tracked as REPAIR on WELCOME_SCREEN. An id without
                // an entry is left untouched by the spend.
                SpendCurrency(id, diff, GameTrackingComponent.SpendAction.REPAIR, GameTrackingComponent.Screen.WELCOME_SCREEN, forceNegativeValues: forceNegativeValues);
            }
        }

        [Browsable(true)]
        [Category("Progression")]
        public int NextLevelXpRequired { get; private set; }

        [Browsable(true)]
        [Category("Progression")]
        public int PreviousLevelXpRequired { get; private set; }

        /// <summary>
        /// Lazily creates one CurrencyData per id. A null id makes the Dictionary lookup throw
        /// ArgumentNullException.
        /// </summary>
        public CurrencyData GetOrCreateCurrencyTracking(string currency)
        {
            if (!CurrenciesTracking.ContainsKey(currency))
            {
                CurrenciesTracking[currency] = new CurrencyData(currency);
            }
            return CurrenciesTracking[currency];
        }
        #endregion


        /// <summary>
        /// Picks the last retrieved season that is active and whose event has started, so list
        /// order decides ties. With no match, a fresh placeholder SeasonData is built on each read.
        /// </summary>
        public SeasonData ActiveSeason => RetrievedSeasons.Cast<SeasonData>().LastOrDefault(x => x.IsActive && x.SeasonEvent.IsStarted(this.World)) ?? new SeasonData(new LivePVPEvent(), true);

        #region Available Contracts

        /// <summary>
        /// Alias of Level for property browsers.
        /// </summary>
        [Browsable(true)]
        [Category("Progression")]
        public int PlayerLevel { get { return Level; } }

        #endregion // All Contracts
        #endregion

        #region Achievements   
        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately, showNotification: true)]
        public int GentleTrophies
        {
            get { return _gentleTrophies; }
            set
            {
                // Negative values are stored as 0. The league is notified only when NotifySet
                // reports that the stored value changed.
                if (NotifySet(ref _gentleTrophies, Ixtarex.Engine.GameMath.Max(value, 0)))
                {
                    leagueComponent?.OnGentleTrophiesChanged();
                }
            }
        }
        int _gentleTrophies = 0;

        /// <summary>
        /// Progress accumulates: an existing entry gets the amount added, otherwise a new entry
        /// starts at it. For example, 3 then 2 gives 5.
        /// </summary>
        public void AddAchievement(string id, int progression)
        {
            //Checking achievements we already unlocked : 
            AchievementData currentStatus = GetAchievement(id);

            //already unlocked achievement
            if (currentStatus != null)
            {
                currentStatus.Progression = currentStatus.Progression + progression;
            }
            else
            {
                //Unlock achievemnt
                var newAchievementUnlocked = new AchievementData(id);
                newAchievementUnlocked.Progression = progression;
                Achievements.Add(newAchievementUnlocked);
            }
        }

        public AchievementData GetAchievement(string achievementId)
        {
            // Returns the first entry with this id, or null when none exists.
            return Achievements.FirstOrDefault(x => x.Id == achievementId);
        }

        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately, changeEveryNTimes: 4)]
        public List<AchievementData> Achievements { get; set; } = new List<AchievementData>();
        #endregion

        #region Inbox

        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately, showNotification: true)]
        [Category("Messages")]
        public int NewInboxMessages
        {
            get
            {
                return this.newInboxMessages;
            }

            set
            {
                // Incremented by AddMessage.
                NotifySet(ref this.newInboxMessages, value);
            }
        }

        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately, changeEveryNTimes: 4)]
        [Category("Messages")]
        public List<InboxMessage> InboxMessages
        {
            get
            {
                return this.inboxMessages;
            }

            set
            {
                NotifySet(ref this.inboxMessages, value);
            }
        }

        /// <summary>
        /// Newest messages go to the front. Every call counts one more new message, even for an id
        /// already present.
        /// </summary>
        public void AddMessage(InboxMessage message)
        {
            InboxMessages.Insert(0, message);
            NewInboxMessages++;
        }

        public InboxMessage GetMessage(string id)
        {
            return InboxMessages.FirstOrDefault(x => x.Id == id);
        }

        /// <summary>
        /// Registers the message to be removed from the message server.
        /// </summary>
        /// <param name="data"></param>
        public void RegisterToDeleteMessage(MessageData data)
        {
            // Keyed by message id, so registering the same id again replaces the earlier data.
            messagesToDelete[data.Id] = data;
        }

        /// <summary>
        /// Drops any pending server deletion for the id, then removes every inbox entry carrying
        /// that id.
        /// </summary>
        public void RemoveMessage(string id)
        {
            //remove from deletion to inbox upon eventual reception.
            if (messagesToDelete.TryGetValue(id, out MessageData data))
            {
                messagesToDelete.Remove(id);
            }

            InboxMessages.RemoveAll(x => x.Id == id);
        }

        int newInboxMessages = 0;

        List<InboxMessage> inboxMessages = new List<InboxMessage>();

        /// <summary>
        /// Messages waiting to be deleted from the message server, keyed by id.
        /// </summary>
        Dictionary<string, MessageData> messagesToDelete = new Dictionary<string, MessageData>();
        #endregion  


        #region Player Level part
        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately)]
        [Category("Progression")]
        [TemplateIgnore]
        public int Xp
        {
            get
            {
                return xp;
            }

            // Protected setter. AddXp is the public way to change it, and each change reaches
            // OnPropertyChanged("Xp").
            protected set
            {
                NotifySet(ref this.xp, value);
            }
        }

        /// <summary>
        /// Initial value of playerName until a real name is set.
        /// </summary>
        public const string S_DEFAULT_PLAYER_NAME_STRING = "__undefined_default_player_name__";

        int xp;

        /// <summary>
        /// -1 marks a level never assigned.
        /// </summary>
        int _level = -1;
        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately, showNotification: true)]
        [TemplateIgnore]
        [Category("Progression")]
        [Browsable(true)]
        public int Level
        {
            get
            {
                return _level;
            }

            set
            {
                int cachedLevel = _level;
                if (NotifySet(ref _level, value))
                {
                    // A change away from the -1 sentinel is not a level-up. For example, -1 → 1 is
                    // silent and 1 → 2 calls OnPlayerLevelUp.
                    if (cachedLevel != -1)
                        OnPlayerLevelUp();
                }
            }

        }

        private void ComputeLevel(bool fromInit = false)
        {
        }

        #endregion

        #region Profile part

        [Category("Profile")]
        [DirtyAttribute(showNotification: true)]
        public String PlayerName
        {
            get
            {
                return playerName;
            }

            set
            {
                NotifySet(ref this.playerName, value);
            }
        }

        /// <summary>
        /// True only when both the developer flag and IsDevelopment are set.
        /// </summary>
        public virtual Boolean IsValidDeveloper => IsDeveloper && IsDevelopment;

        /// <summary>
        /// Defaults to MainLoop.IsEditor through the isDevelopment initializer.
        /// </summary>
        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately)]
        public virtual Boolean IsDevelopment
        {
            get
            {
                return this.isDevelopment;
            }

            set
            {
                NotifySet(ref this.isDevelopment, value);
            }
        }

        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately)]
        public Boolean IsBeltelio
        {
            get
            {
                return this.isBeltelio;
            }

            set
            {
                NotifySet(ref this.isBeltelio, value);
            }
        }

        [Category("Profile")]
        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately)]
        public bool WantsNonDevErrorMessages
        {
            get
            {
                return wantsNonDevErrorMessages;
            }

            set
            {
                NotifySet(ref this.wantsNonDevErrorMessages, value);
            }
        }

        [Category("Profile")]
        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately)]
        public int PlayerNameFreebiesUsed
        {
            get
            {
                return playerNameFreebiesUsed;
            }

            set
            {
                NotifySet(ref this.playerNameFreebiesUsed, value);
            }
        }

        /// <summary>
        /// Starts the coupon redemption without awaiting it, using the component's token.
        /// </summary>
        public void NativeRedeemCoupon(String coupon) => _NativeRedeemCoupon(coupon, CancellationToken).FireAndForgetTask();

        public async Task _NativeRedeemCoupon(String coupon, CancellationToken ct)
        {
            var ret = await RedeemCouponRemote(coupon, ct);
        }

        public void NativeChangeName(string newName)
        {
            SetPlayerNameTask(CancellationToken, newName).FireAndForgetTask();
        }

        /// <summary>
        /// Raises OnNameChanged only for Success, passing the requested name, not the trimmed one.
        /// </summary>
        public async Task SetPlayerNameTask(CancellationToken ct, string name)
        {
            SetPlayerNameResult result = await SetPlayerName(ct, name);

            if (result == SetPlayerNameResult.Success)
            {
                OnNameChanged?.Invoke(this, name);
            }
        }

        [Remote(RemoteAttribute.Permission.Client, RemoteAttribute.Permission.Server, true)]
        public async Task<SetPlayerNameResult> SetPlayerName(CancellationToken ct, string name)
        {
            RemoteRequestContext remote = this.RemoteRequest("SetPlayerName");
            // Only non-server callers forward the request. On a server the validation below always
            // runs locally.
            if (!World.IsServer() && remote.ShouldInvoke)
            {
                // The remote answer comes back as an object and is converted through int, which is
                // why the enum carries explicit numbers.
                return (SetPlayerNameResult)Convert.ToInt32(await (Task<object>)remote.InvokeAsync(ct, name));
            }

            // Whitespace is trimmed before checks. For example, "  A " becomes "A", whose length 1
            // is below the default minimum of 2, giving NameTooShort.
            name = name?.Trim();

            if (String.IsNullOrEmpty(name))
            {
                return await Task.FromResult(SetPlayerNameResult.BlankName);
            }

            if (name.Length < MinimalPlayerNameLength)
            {
                return await Task.FromResult(SetPlayerNameResult.NameTooShort);
            }

            PlayerName = name;
            return await Task.FromResult(SetPlayerNameResult.Success);
        }

        /// <summary>
        /// Runs the redemption where the request lands and returns a dictionary with the coupon, a
        /// result id and a success flag.
        /// </summary>
        [Remote(RemoteAttribute.Permission.Any, RemoteAttribute.Permission.Server, true)]
        private async Task<object> RedeemCouponRemote(string coupon, CancellationToken ct)
        {
            RemoteRequestContext remote = this.RemoteRequest("RedeemCouponRemote");
            if (remote.ShouldInvoke)
            {
                return await (Task<object>)remote.InvokeAsync(coupon, ct);
            }

            AssetsComponent asset = GetComponent<AssetsComponent>();
            AssetsComponent.CouponResult couponResult = new AssetsComponent.CouponResult();
            // With no AssetsComponent this stays Unknown, so the caller receives
            // "CouponUnknownError".
            couponResult.Error = AssetsComponent.CouponError.Unknown;

            if (asset != null)
            {
                // Either the assets component's token or the profile's token can cancel the
                // redemption.
                using (CancellationTokenSource cts = CancellationTokenSource.CreateLinkedTokenSource(asset.CancellationToken, CancellationToken))
                {
                    couponResult = await asset.RedeemCoupon(Session, coupon, cts.Token);
                    cts.Token.ThrowIfCancellationRequested();
                }
            }

            string resultId = "CouponSuccess";
            bool result = true;

            // Maps each error to a result id. Errors other than AlreadyClaimed and DoesNotExist
            // all collapse to "CouponUnknownError".
            if (couponResult.Error != AssetsComponent.CouponError.None)
            {
                result = false;

                if (couponResult.Error == AssetsComponent.CouponError.AlreadyClaimed)
                {
                    resultId = "CouponAlreadyClaimed";
                }
                else if (couponResult.Error == AssetsComponent.CouponError.DoesNotExist)
                {
                    resultId = "CouponDoesNotExist";
                }
                else
                {
                    resultId = "CouponUnknownError";
                }
            }

            if (result)
            {
                // Coupon rewards are delivered through the inbox only on success.
                PushCouponDataToInbox(couponResult.Data);
            }

            Dictionary<string, object> ret = new Dictionary<string, object>();
            ret["coupon"] = coupon;
            ret["resultId"] = resultId;
            ret["result"] = result;
            return ret;
        }

        /// <summary>
        /// Turns the coupon payload into one inbox message that expires after 7 days, with a fresh
        /// GUID id. The text fields hold "crm." keys rather than final text.
        /// </summary>
        private void PushCouponDataToInbox(byte[] data)
        {
            InboxMessage message = new InboxMessage();
            message.CreationDate = DateTime.UtcNow;
            message.From = "crm.FromCoupon";
            message.Title = "crm.CouponMessageTitle";
            message.Message = "crm.CouponMessage";
            message.ExpirationDate = DateTime.UtcNow + TimeSpan.FromDays(7.0);
            message.Id = Guid.NewGuid().ToString();

            // The payload is read as UTF-8 JSON and must be an array of objects.
            string json = Encoding.UTF8.GetString(data);
            JArray items = Json.LoadArray(json);

            foreach (JToken token in items)
            {
                // Non-object tokens are skipped. A missing quantity defaults to 0 and a missing
                // type to an empty string.
                if (token.Type == JTokenType.Object)
                {
                    JObject item = (JObject)token;
                    int quantity = item.SafeGetInt("quantity", 0);
                    string type = item.SafeGetString("type", "");
                    message.Rewards.Add(RewardHelper.CreateRewardItem(type, quantity, GameTrackingComponent.IncomeSource.CRM_REWARD));
                }
            }

            AddMessage(message);
        }

        /// <summary>
        /// Follows MainLoop.IsEditor at construction.
        /// </summary>
        bool isDevelopment = MainLoop.IsEditor;

        bool isBeltelio = false;

        bool wantsNonDevErrorMessages;
        int playerNameFreebiesUsed = 0;

        [Mutable(true)]
        [DefaultValue(2)]
        [Description("The minimal size for a custom player name")]
        public int MinimalPlayerNameLength { get; set; } = 2;

        /// <summary>
        /// Starts at the placeholder name until a real one is assigned.
        /// </summary>
        String playerName = PlayerProfileComponent.S_DEFAULT_PLAYER_NAME_STRING;

        public Dictionary<string, int> ScreensVisisted { get; set; } = new Dictionary<string, int>();

        public void NativeReportPlayer(string callback, string playerId)
        {
            ReportPlayer(CancellationToken, callback, playerId, null).FireAndForgetTask();
        }

        public void NativeReportPlayer(string callback, string playerId, string comment)
        {
            ReportPlayer(CancellationToken, callback, playerId, comment).FireAndForgetTask();
        }

        /// <summary>
        /// Skips the report when no anti-cheat manager exists. playerId is cast to a Credential for
        /// it.
        /// </summary>
        public async Task ReportPlayer(CancellationToken ct, string callback, string playerId, string comment)
        {
            if (World.GetAntiCheatManager() != null)
            {
                await World.GetAntiCheatManager().ReportProfile(ct, (Credential)playerId, comment, null);
            }
        }

        protected void GetPlayerBasicInfo(string callback)
        {
        }

        /// <summary>
        /// Builds display objects in the order returned by the currency definitions. Balances
        /// missing from Currencies show as 0.
        /// </summary>
        private List<object> GetCurrenciesListObjectInOrder(List<string> typesDisplay)
        {
            List<object> currencyObjects = new List<object>();
            // When CurrencyDefinitions is null, currencies is null and EmptyIfNull is used for the
            // loop.
            List<Currency> currencies = CurrencyDefinitions?.GetCurrenciesToDisplay(FedId, typesDisplay);

            foreach (Currency currency in currencies.EmptyIfNull())
            {
                currencyObjects.Add(new
                {
                    value = Currencies.Keys.Contains(currency.Id) ? Currencies[currency.Id] : 0,
                    imageId = currency.ImageTopBar,
                    typeId = currency.Id
                });
            }

            return currencyObjects;
        }
        #endregion

        #region Avatar
        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately)]
        [Category("Profile")]
        public String Avatar
        {
            get
            {
                return this.avatarPath;
            }

            set
            {
                NotifySet(ref this.avatarPath, value);
            }
        }

        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately)]
        [Category("Profile")]
        public int MainMenuCarouselHistoryMaxSize
        {
            get
            {
                return this.mainMenuCarouselHistorySize;
            }

            set
            {
                NotifySet(ref this.mainMenuCarouselHistorySize, value);
            }
        }

        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately, changeEveryNTimes: 4)]
        [Category("Profile")]
        public List<int> StoreCarouselHistory
        {
            get
            {
                return this.storeCarouselHistory;
            }
            set
            {
                NotifySet(ref this.storeCarouselHistory, value);
            }
        }

        /// <summary>
        /// Synchronous exceptions from the forward or the local update are logged and swallowed.
        /// </summary>
        public void RegisterToHistory(int mercId, CancellationToken ct)
        {
            try
            {
                RegisterToHistoryRequest(mercId, ct);
            }
            catch (Exception e) { e.LogException(); }
        }

        [Remote(RemoteAttribute.Permission.Client, RemoteAttribute.Permission.Server, true)]
        private void RegisterToHistoryRequest(int mercId, CancellationToken ct)
        {
            // After forwarding, the method returns, so the history is only changed on the side
            // that runs the body.
            RemoteCallContext remote = this.RemoteCall(true, "RegisterToHistoryRequest");
            if (remote.ShouldInvoke)
            {
                remote.Invoke(mercId, ct);
                return;
            }

            AddToMainMenuCarouselHistory(mercId);
        }

        /// <summary>
        /// Ignores ids below 1 and ids already present, appends the new id, then trims from the
        /// front to the limit.
        /// </summary>
        private void AddToMainMenuCarouselHistory(int mercId)
        {
            if (mercId < 1)
            {
                return;
            }

            if (StoreCarouselHistory == null)
            {
                StoreCarouselHistory = new List<int>();
            }

            if (StoreCarouselHistory.Contains(mercId))
            {
                return;
            }

            StoreCarouselHistory.Add(mercId);

            // For example, with a limit of 3, [4,7,9] plus 12 becomes [7,9,12]. With the default
            // limit of 0, the list is emptied after the add.
            while (StoreCarouselHistory.Count > MainMenuCarouselHistoryMaxSize)
            {
                StoreCarouselHistory.RemoveAt(0);
            }
        }

        string avatarPath = "Menus/assets/png/profile/profile_picture.png";

        /// <summary>
        /// Starts at 0 until the limit property is set.
        /// </summary>
        int mainMenuCarouselHistorySize;
        /// <summary>
        /// Null until the first history entry creates it.
        /// </summary>
        List<int> storeCarouselHistory;
        #endregion

        #region Datalogger

        /// <summary>
        /// Relay only: forwards when the remote context asks for it.
        /// </summary>
        [Remote(RemoteAttribute.Permission.Server, RemoteAttribute.Permission.Client, true)]
        public void NotifyClientOfProfileRefresh()
        {
            RemoteCallContext remote = this.RemoteCall(true, "NotifyClientOfProfileRefresh");
            if (remote.ShouldInvoke)
            {
                remote.Invoke();
            }
        }
        #endregion

        #region Sync
        /// <summary>
        /// Set by Sync and cleared by each SynchronizeForConnection call, whatever it returns.
        /// </summary>
        bool allowToSync = true;
        /// <summary>
        /// Connections that must get one sync regardless of allowToSync. They are filled by
        /// ConnectionAdded and emptied on close or stop.
        /// </summary>
        HashSet<Connection> forceSynchronizeAfterLoadConnections = new HashSet<Connection>();
        /// <summary>
        /// Marks the profile as changed and asks the synchronization system to run, which then
        /// queries SynchronizeForConnection.
        /// </summary>
        public void Sync() 
        {
            allowToSync = true;
            World.GetSynchronization().RequestSynchronization();
        }

        public bool SynchronizeForConnection(Connection connection)
        {
            // Nothing is sent before initialization. In that case the queued connection is not
            // removed, because the && short-circuits. Once initialized, a queued connection is
            // consumed and answered true, otherwise the pending Sync flag decides.
            bool shouldSync = IsInitialized && (forceSynchronizeAfterLoadConnections.Remove(connection) || allowToSync);
            allowToSync = false;
            return shouldSync;
        }
        #endregion

        /// <summary>
        /// Falls back to an empty name when Alias is null, then pushes the name to the social
        /// profile if that service exists.
        /// </summary>
        public async Task InitPlayerName(CancellationToken ct)
        {
            PlayerName = Alias ?? "";

            SocialProfileService socialProfile = Session?.GetService<SocialProfileService>();

            if (socialProfile != null)
            {
                await socialProfile.UpdateSocialProfile(ct, PlayerName, null, null);
            }
        }

        #region Rating Popup
        bool mustShowRatingPopup;
        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately)]
        public bool MustShowRatingPopup
        {
            get { return mustShowRatingPopup; }
            set { NotifySet(ref mustShowRatingPopup, value); }
        }

        bool refusedGameRating;
        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately)]
        public bool RefusedGameRating
        {
            get { return refusedGameRating; }
            set { NotifySet(ref refusedGameRating, value); }
        }

        bool gameRated;
        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately)]
        public bool GameRated
        {
            get { return gameRated; }
            set { NotifySet(ref gameRated, value); }
        }

        /// <summary>
        /// Starts at DateTime.MinValue, so the one-day gap check passes until the popup is first
        /// shown.
        /// </summary>
        DateTime lastGameRatedPopupShown;
        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately)]
        public DateTime LastGameRatedPopupShown
        {
            get { return lastGameRatedPopupShown; }
            set { NotifySet(ref lastGameRatedPopupShown, value); }
        }

        bool isInMainMenu = false;
        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately)]
        [TemplateIgnore]
        public bool IsInMainMenu
        {
            get { return isInMainMenu; }
            set { NotifySet(ref isInMainMenu, value); }
        }

        /// <summary>
        /// Unforced calls on a non-server World pass through every gate: in the main menu, not
        /// rated or refused, requested, owned locally or not on a slave, and at least a day since
        /// the last popup.
        /// </summary>
        [Remote(RemoteAttribute.Permission.Client, RemoteAttribute.Permission.Server, true)]
        public void ShowGameRatingPopup(bool force = false)
        {
            if (!force && World.IsServer == false)
            {
                if (!IsInMainMenu)
                    return;

                if (RefusedGameRating || GameRated)
                    return;

                if (!MustShowRatingPopup)
                    return;

                if (!BelongsToLocalPlayer && World.GetSynchronization().IsServerSlave)
                    return;

                // The gap is strictly more than one day. For example, a popup at 10:00 on day 1
                // blocks until just after 10:00 on day 2.
                if (DateTime.UtcNow <= LastGameRatedPopupShown.AddDays(1.0))
                    return;
            }

            // The request flag is cleared before forwarding, so the same request is not shown
            // twice.
            MustShowRatingPopup = false;

            RemoteCallContext remote = this.RemoteCall(true, "ShowGameRatingPopup");
            if (remote.ShouldInvoke)
            {
                remote.Invoke(force);
            }
            else
            {
                // The show time is recorded only on the side that does not forward.
                LastGameRatedPopupShown = DateTime.UtcNow;
            }
        }

        [Remote(RemoteAttribute.Permission.Client, RemoteAttribute.Permission.Server, true)]
        public void GoToGameRating()
        {
            // The store review page opens only on a non-server World. The rated flag is set on
            // both sides after forwarding.
            if (World.IsServer == false)
            {
                World.GetBrowser()?.ShowGameReview();
            }

            RemoteCallContext remote = this.RemoteCall(true, "GoToGameRating");
            if (remote.ShouldInvoke)
            {
                remote.Invoke();
            }

            GameRated = true;
        }

        [Remote(RemoteAttribute.Permission.Client, RemoteAttribute.Permission.Server, true)]
        public void NeverGoToGameRating()
        {
            RemoteCallContext remote = this.RemoteCall(true, "NeverGoToGameRating");
            if (remote.ShouldInvoke)
            {
                remote.Invoke();
            }

            // Set after forwarding, so both sides record the refusal that blocks later popups.
            RefusedGameRating = true;
        }

        /// <summary>
        /// Relay only: forwards the ad id when the remote context asks for it.
        /// </summary>
        [Remote(RemoteAttribute.Permission.Client, RemoteAttribute.Permission.Server, true)]
        public void NotifyFullScreenAdId(int id)
        {
            RemoteCallContext remote = this.RemoteCall(true, "NotifyFullScreenAdId");
            if (remote.ShouldInvoke)
            {
                remote.Invoke(id);
            }
        }

        /// <summary>
        /// Blank or whitespace sections leave IsInMainMenu unchanged. Any other section sets it by
        /// comparing against "main_menu_screen".
        /// </summary>
        public void OnEnterSection(string section)
        {
            if (!string.IsNullOrWhiteSpace(section))
            {
                IsInMainMenu = section == "main_menu_screen";
            }
        }

        /// <summary>
        /// On the server side, it flags the popup as needed if the game is unrated and more than a
        /// day has passed since the last one.
        /// </summary>
        private void RequestGameRatingPopupFromServer()
        {
            if (World.IsServer != false && !GameRated)
            {
                if (DateTime.UtcNow > LastGameRatedPopupShown.AddDays(1.0))
                {
                    MustShowRatingPopup = true;
                }
            }
        }

        private bool CanShowRegularSNS()
        {
            return true;
        }
        #endregion


        /// <summary>
        /// On a server slave, every update tries the rating popup, and ShowGameRatingPopup's gates
        /// limit how often it appears. The autosave check runs on every update.
        /// </summary>
        public override void OnConstantUpdate()
        {
            base.OnConstantUpdate();

            //Serveur only for now...
            if (World.GetSynchronization().IsServerSlave)
            {
                ShowGameRatingPopup();
            }

            OnUpdateOnline();
        }

        /// <summary>
        /// Maps crate type to the last level reached. PrepareCratesMatchers exports each entry and
        /// their sum.
        /// </summary>
        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately, changeEveryNTimes: 4)]
        [TemplateIgnore]
        [Description("Contains the last reached level for every claimable crate types")]
        public Dictionary<string, int> ClaimedCrates { get; set; } = new Dictionary<string, int>();

        /// <summary>
        /// Stores the flag and mirrors it as 1 or 0 into the matchers JSON. The section is saved in
        /// the background only when the stored value differs.
        /// </summary>
        public void SetBeltelioVersion(bool b)
        {
            IsBeltelio = b;
            if (MatchersProfileSection == null) return;
            if (MatchersProfileSection.JsonProfile.SafeGet<int?>("IsBeltelio") != (b ? 1 : 0))
            {
                MatchersProfileSection.JsonProfile["IsBeltelio"] = b ? 1 : 0;
                MatchersProfileSection.Save(false, CancellationToken).FireAndForgetTask();
            }
        }

        #region TELEMETRY - Data For PvP Matchers (useful for A/B testing)   
        /// <summary>
        /// Telemetry counters read by PreparePvpMatchers. Only their counts are exported.
        /// </summary>
        [TemplateIgnore]
        int AllTimeOnlinePvPSessions = 0;

        [TemplateIgnore]
        readonly List<DateTime> LastVictories = new List<DateTime>();

        [TemplateIgnore]
        readonly List<DateTime> LastDefeats = new List<DateTime>();

        [TemplateIgnore]
        readonly List<DateTime> LastSessions = new List<DateTime>();

        [TemplateIgnore]
        readonly Dictionary<string, int> PerMapSessionCount = new Dictionary<string, int>();
        #endregion



        #region Unlocks
        /// <summary>
        /// Public field. NativeGetUnlocksByLevel converts its items for the caller.
        /// </summary>
        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately)]
        public List<RewardItem> LastLevelUpRewards = new List<RewardItem>();


        private int lastGeneratedRewardLevel = 1;

        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately)]
        public int LastGeneratedRewardsLevel {
            get
            {
                return lastGeneratedRewardLevel;
            }

            set
            {
                NotifySet(ref this.lastGeneratedRewardLevel, value);
            }
        }
        #endregion

        /// <summary>
        /// Section whose JsonProfile PrepareMatchers fills on save and SetBeltelioVersion updates.
        /// </summary>
        MatchersSection matchersSection;
        [TemplateIgnore]
        [Mutable]
        public MatchersSection MatchersProfileSection
        {
            get
            {
                return matchersSection;
            }

            set
            {
                NotifySet(ref matchersSection, value);
            }
        }

        /// <summary>
        /// Assigning it raises the "GameProfileSection" change, which resets the autosave timer.
        /// </summary>
        GameProfileSection gameProfileSection;
        [TemplateIgnore]
        [Mutable]
        public GameProfileSection GameProfileSection {
            get
            {
                return gameProfileSection;
            }

            set
            {
                NotifySet(ref gameProfileSection, value);
            }
        }

        /// <summary>
        /// Server time minus local time, set by GetTimeDeltaOnServer and used by GetServerTime and
        /// GetLocalTime.
        /// </summary>
        [TemplateIgnore]
        [Mutable]
        public TimeSpan ServerDeltaTime { get; set; } = TimeSpan.Zero;
        /// <summary>
        /// Written by the server while answering GetTimeOnServerRequest.
        /// </summary>
        [TemplateIgnore]
        [Mutable]
        public TimeSpan LocalDeltaTime { get; set; } = TimeSpan.Zero;

        bool isTimeZoneSet = false;
        [TemplateIgnore]
        [Mutable]
        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately)]
        public bool IsTimeZoneSet {
            get
            {
                return isTimeZoneSet;
            }

            set
            {
                NotifySet(ref isTimeZoneSet, value);
            }
        }

        /// <summary>
        /// Autosaves run only while this is true. Writing the property, not the field, resets the
        /// timer through OnPropertyChanged.
        /// </summary>
        bool autoSave = false;
        [TemplateIgnore]
        [Mutable]
        public bool AutoSave
        {
            get
            {
                return autoSave;
            }

            set
            {
                NotifySet(ref autoSave, value);
            }
        }

        /// <summary>
        /// Starts at DateTime.MinValue, so a server with AutoSave on is due immediately until the
        /// timer is reset.
        /// </summary>
        DateTime nextSaveDate;


        int winLossStreak = 0;
        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately)]
        public int WinLossStreak
        {
            get
            {
                return winLossStreak;
            }

            set
            {
                NotifySet(ref winLossStreak, value);
            }
        }

        /// <summary>
        /// Filled by InitClientId and exported to matchers as "ClientId".
        /// </summary>
        [TemplateIgnore]
        [Mutable]
        string ClientId = null;

        public string CurrentRoomId { get; set; } = null; // The room the player joined in the round-based mode

        public string CurrentServerType { get; set; } = null;
        public string CurrentRoomUser { get; set; } = null; // The player who invited us (user who created the room) -> we'll know how long to wait before being able to quit if the inviting user does not start

        /// <summary>
        /// Each verb posts its work onto the World's context, so it runs there rather than on the
        /// caller's thread.
        /// </summary>
        [Verb("Save Online")]
        public void _SaveOnline()
        {
            World.Context.Post(x =>
            {
                var t = SaveProfile(this.World.CancellationToken);
            }, null);
        }

        [Verb("Load Default Profile")]
        public void _LoadDefaultProfile()
        {
            World.Context.Post(x =>
            {
                // Loads this FedId's default profile and applies all of it onto the GameObject.
                var profile = ProfileManagerComponent.LoadDefaultProfile(FedId);
                var context = this.GameObject.World.CreateTemplateContext();
                profile.ApplyTo(this.GameObject, ApplyOptions.All, context);
            }, null);
        }

        [Verb("Save Default Profile")]
        public void _SaveDefaultProfile()
        {
            World.Context.Post(x =>
            {
                // Snapshots the GameObject into "DefaultProfile.tx".
                TObject.FromObject(this.GameObject).Save("DefaultProfile.tx");
            }, null);
        }

        [Verb("Reset Profile")]
        public void _ResetProfile()
        {
            World.Context.Post(x =>
            {
                var t = ResetProfile(this.World.CancellationToken);
            }, null);
        }

        [Verb("Delete Profile")]
        public void _DeleteProfile()
        {
            World.Context.Post(x =>
            {
                var t = GameProfileSection?.DeleteProfile(this.World.CancellationToken);
            }, null);
        }

        /// <summary>
        /// Deletes the game section, reloads it, applies it to the GameObject, then runs the unload
        /// and load hooks in that order. A cancellation between steps leaves the GameObject
        /// untouched.
        /// </summary>
        public async Task ResetProfile(CancellationToken ct)
        {
            await GameProfileSection.DeleteProfile(ct);

            if (ct.IsCancellationRequested)
                return;

            await GameProfileSection.Load(ct);

            if (ct.IsCancellationRequested)
                return;

            GameProfileSection.ToGameObject(GameObject);

            OnProfileUnloaded();

            OnProfileLoaded();
        }

        public event EventHandler<string> ProfileResetEvent;


        /// <summary>
        /// Passes the optional new datacenter to every ProfileResetEvent subscriber.
        /// </summary>
        public void DispatchProfileReset(string newDatacenter = null)
        {
            ProfileResetEvent?.Invoke(this, newDatacenter);
        }

        /// <summary>
        /// Broadcasts the reset, yields once, clears the synchronization cache and deletes the game
        /// section. With no section, nothing happens.
        /// </summary>
        public async Task ResetGameSection(CancellationToken ct)
        {
            if (GameProfileSection != null)
            {
                DispatchProfileReset(null);

                //allow the profile reset event to delete all game components
                await Task.Delay(1);

                this.World.GetSynchronization().ClearSynchronizationCache();

                //Disable autosave until all components have been deleted
                autoSave = false;
                // autoSave above is the field, so no property change, Sync or timer reset fires.
                // Cancellation after the delete throws before the section is released.
                await GameProfileSection.DeleteProfile(ct);
                ct.ThrowIfCancellationRequested();


                // With the section gone, DoSaveProfile skips all of its work.
                GameProfileSection = null;
            }
        }

        public override async Task ReloadProfileAsync(CancellationToken ct)
        {
            // The base profile loads first, then the game section, then the loaded hook, as after a
            // reset. Cancellation stops before the GameObject is overwritten.
            await base.ReloadProfileAsync(ct);

            if (ct.IsCancellationRequested)
                return;

            await GameProfileSection.Load(ct);

            if (ct.IsCancellationRequested)
                return;

            GameProfileSection.ToGameObject(GameObject);

            OnProfileLoaded();
        }

        /// <summary>
        /// The remote body does not return after forwarding, so the request is sent and then
        /// base.SaveProfile also runs on this side.
        /// </summary>
        [Remote(RemoteAttribute.Permission.Any, RemoteAttribute.Permission.Any, true)]
        public async Task ForceSaveProfile(CancellationToken ct)
        {
            RemoteRequestContext remote = this.RemoteRequest("ForceSaveProfile");
            if (remote.ShouldInvoke)
            {
                await (Task<object>)remote.InvokeAsync(ct);
                ct.ThrowIfCancellationRequested();
            }

            await base.SaveProfile(ct);
        }

        /// <summary>
        /// On the receiving side, it writes any new datacenter to the "datacenter" save stream
        /// before the reset flow starts.
        /// </summary>
        [Remote(RemoteAttribute.Permission.Server, RemoteAttribute.Permission.Client, true)]
        public void NotifyClientOfReset(RewardItem resetItem, string message = null, String newDatacenter = null)
        {
            RemoteCallContext remote = this.RemoteCall(true, "NotifyClientOfReset");
            if (remote.ShouldInvoke)
            {
                remote.Invoke(resetItem, message, newDatacenter);
                return;
            }

            if (!String.IsNullOrEmpty(newDatacenter))
            {
                using (SaveStream stream = SaveStream.OpenWrite("datacenter"))
                {
                    stream.Write(newDatacenter);
                }
            }
            ClientResetedAsync(resetItem, message, World.CancellationToken).FireAndForgetTask();
        }

        /// <summary>
        /// Show a special popup to a player to tell him he has won a randome crate at connection
        /// </summary>
        [Remote(RemoteAttribute.Permission.Server, RemoteAttribute.Permission.Client, true)]
        public void NotifyClientOfAutoClaimReward(RewardItem rewardItem, bool isResetGift, string message = null)
        {
            RemoteCallContext remote = this.RemoteCall(true, "NotifyClientOfAutoClaimReward");
            if (remote.ShouldInvoke)
            {
                remote.Invoke(rewardItem, isResetGift, message);
                return;
            }

            // Reset gifts go through the full reset flow. Other rewards only open the auto-claim
            // popup from the metagame component.
            if (isResetGift)
            {
                ClientResetedAsync(rewardItem, message, World.CancellationToken).FireAndForgetTask();
            }
            else
            {
                var metaGame = this.World.GetMetaGame().GetComponent<MetagameComponent>();
                metaGame.ShowAutoClaimGiftPopup(this, rewardItem, message, this.World.CancellationToken).FireAndForgetTask();
            }
        }





        #region Online match

        /// <summary>
        /// Stores the three room fields together. ResetCurrentRoom clears them together.
        /// </summary>
        public void SetCurrentRoom(string serverType, string roomId, string roomUser)
        {
            CurrentServerType = serverType;
            CurrentRoomId = roomId;
            CurrentRoomUser = roomUser;
        }

        public void ResetCurrentRoom()
        {
            CurrentServerType = null;
            CurrentRoomId = null;
            CurrentRoomUser = null;
        }


        /// <summary>
        /// Called from Lobby and other 1v1 or group modes
        /// </summary>
        public void SetPendingLoss()
        {
        }

        #endregion

        #region Save
        /// <summary>
        /// The autosave timer is reset first. The save needs a game section and a non-empty
        /// PlayerName. It copies the GameObject in and writes the other sections only if the game
        /// section reports changes.
        /// </summary>
        protected override async Task DoSaveProfile(CancellationToken ct)
        {
            ResetAutoSaveTimer();

            if (GameProfileSection != null)
            {

                if (!String.IsNullOrEmpty(PlayerName))
                {
                    // The section is refreshed from the GameObject before IsModified is read.
                    GameProfileSection.FromGameObject(GameObject);

                    try
                    {
                        //Only if modifications have been Made
                        if (GameProfileSection.IsModified)
                        {

                            await GameProfileSection.Save(ct);
                            ct.ThrowIfCancellationRequested();

                            // The standard and snapshot sections are fetched fresh on every
                            // modified save and filled from this profile.
                            StandardProfile standardProfile = await Session.GetService<StorageService>().GetProfile().GetStandardProfile(ct);
                            ct.ThrowIfCancellationRequested();
                            PrepareStandard(standardProfile);


                            SnapshotSection snapshot = await Session.GetService<StorageService>().GetProfile().GetProfileSection<SnapshotSection>("snapshot", ct);
                            ct.ThrowIfCancellationRequested();
                            PrepareSnapshot(snapshot, standardProfile);


                            MatchersSection matchers = MatchersProfileSection;
                            await PrepareMatchers(matchers, ct);
                            ct.ThrowIfCancellationRequested();

                            try
                            {
                                // The standard, snapshot and matchers sections are saved in a
                                // single batch. A batch failure is logged and does not stop the
                                // completion steps.
                                await ProfileSection.SaveSections(new List<ProfileSection> { standardProfile, snapshot, matchers }, ct);
                            }
                            catch (Exception e)
                            {
                                e.LogException();
                            }
                            ct.ThrowIfCancellationRequested();
                        }
                    }
                    catch (Exception e)
                    {
                        e.LogException();
                    }

                    // Reached whenever a section and name exist, even when nothing was modified.
                    CompletedProfileSave();
                    var crm = World.GetCRM()?.GetUserComponent<CRMComponent>(FedId);
                    if (crm != null)
                    {
                        await crm.RefreshCrmConfig(ct);
                    }
                }
            }
        }

        #endregion

        #region OnLine part #################

        protected override void PrepareStandard(StandardProfile profile)
        {
            base.PrepareStandard(profile);
            // The standard profile carries xp on top of what the base fills.
            profile.Xp = Xp;
        }

        private void OnUpdateOnline()
        {
            // Autosave is server-only and requires AutoSave to be on and the local clock to be
            // past nextSaveDate.
            if (World.IsServer() && AutoSave && DateTime.Now > nextSaveDate)
            {
                AutoSaveAsync(World.CancellationToken).FireAndForgetTask();
            }
        }

        private async Task AutoSaveAsync(CancellationToken ct)
        {
            using (var cts = CancellationTokenSource.CreateLinkedTokenSource(ct))
            {
                // Bounds the save to one interval: minutes times 60000 gives milliseconds, for
                // example 5 → 300000.
                cts.CancelAfter(new AsyncTimeout(AutoSaveIntervalMinutes * 60000));

                await SaveProfile(cts.Token);
                ResetAutoSaveTimer();
            }
        }

        void OnProfileChanged()
        {
            ResetAutoSaveTimer();
        }

        void ResetAutoSaveTimer()
        {
            // Measured from local time: now plus AutoSaveIntervalMinutes.
            nextSaveDate = DateTime.Now.AddMinutes(AutoSaveIntervalMinutes);
        }

        private void Scene_LoadingScene(object sender, EventArgs e)
        {
            SaveProfile(World.CancellationToken).FireAndForgetTask();
        }

        /// <summary>
        /// Drops entries older than 24 hours relative to local time.
        /// </summary>
        private void RemoveOlderEntries(List<DateTime> list)
        {
            list.RemoveAll(x => DateTime.Now - x > TimeSpan.FromHours(24.0));
        }

        [Remote(RemoteAttribute.Permission.Server, RemoteAttribute.Permission.Client, true)]
        private void CompletedProfileSave()
        {
            // Forwards the notice when needed, then raises OnProfileSaveCompleted locally as well.
            this.RemoteCall(true, "CompletedProfileSave").CheckAndInvoke();

            World.RaiseEvent(OnProfileSaveCompleted, new ProfileFinishedSavingArgs(this));
        }

        /// <summary>
        /// Copies the name, both currencies, the last session and trophies into the snapshot for
        /// display elsewhere.
        /// </summary>
        private void PrepareSnapshot(SnapshotSection snapshotSection, StandardProfile standardProfile)
        {
            snapshotSection.GetSnapshot().PlayerName = PlayerName;
            snapshotSection.JsonProfile["HardCurrency"] = HardCurrency;
            snapshotSection.JsonProfile["SoftCurrency"] = SoftCurrency;
            snapshotSection.JsonProfile["LastLogin"] = standardProfile.LastSession;
            snapshotSection.JsonProfile["Trophies"] = GentleTrophies;
        }

        private int FromBool(bool b)
        {
            return b ? 1 : 0;
        }

        /// <summary>
        /// Exports list counts and one key per map. For example, map "Dunes" with 4 sessions writes
        /// "Dunes_PvPSessions" = 4.
        /// </summary>
        private void PreparePvpMatchers(JObject jobject)
        {
            jobject["AllTimePvPSessions"] = AllTimeOnlinePvPSessions;
            jobject["Last24HoursPvPVictories"] = LastVictories.Count;
            jobject["Last24HoursPvPDefeats"] = LastDefeats.Count;
            jobject["Last24HoursPvPSessions"] = LastSessions.Count;

            foreach (KeyValuePair<string, int> pair in PerMapSessionCount)
            {
                jobject[pair.Key + "_PvPSessions"] = pair.Value;
            }
        }

        /// <summary>
        /// For each SNS credential type, writes 1 if the session holds such a credential, else 0.
        /// Without a session, nothing is written.
        /// </summary>
        private async Task PrepareSocialMatchers(JObject jobject, CancellationToken ct)
        {
            if (Session == null)
            {
                return;
            }

            IReadOnlyList<Credential> credentials = await Session.GetCredentialList(ct);
            foreach (CredentialType credentialType in Enum.GetValues(typeof(CredentialType)).Cast<CredentialType>().Where(x => x.IsSns()))
            {
                // A credential counts as linked when its string form is not null.
                bool isLinked = (string)credentials.FirstOrDefault(x => x.CredentialType == credentialType) != null;
                jobject["LinkedTo_" + credentialType.ToString()] = FromBool(isLinked);
            }
        }

        /// <summary>
        /// The "FinishedTutorial" key takes PVPActivated as 1 or 0. "ServerId" is this process's
        /// own ClientId.
        /// </summary>
        private void PreparePlayerMatchers(JObject jobject)
        {
            jobject["FinishedTutorial"] = FromBool(PVPActivated);
            jobject["ClientId"] = ClientId;
            jobject["ServerId"] = GameApplication.Instance.ClientId;
            jobject["LoginsPerDay"] = LoginsPerDay;
        }

        /// <summary>
        /// One key per crate type plus a total. For example, {"Rare":3, "Epic":1} writes
        /// PrintedSchematicsRarityRare = 3, PrintedSchematicsRarityEpic = 1 and
        /// AllPrintedSchematics = 4.
        /// </summary>
        private void PrepareCratesMatchers(JObject jobject)
        {
            if (ClaimedCrates == null)
                return;

            for (int i = 0; i < ClaimedCrates.Keys.Count; i++)
            {
                string key = ClaimedCrates.Keys.ElementAt(i);

                // Rarity, reached level
                jobject[$"PrintedSchematicsRarity{key}"] = ClaimedCrates[key];
            }

            jobject[$"AllPrintedSchematics"] = ClaimedCrates.Sum(x => x.Value);
        }

        private void PrepareLeagueMatchers(JObject jobject)
        {
            if (leagueComponent != null)
            {
                jobject["CurrentLeague"] = leagueComponent.PVPLeagueId;
                jobject["MaxLeagueReached"] = leagueComponent.MaxLeagueId;
            }
        }



        /// <summary>
        /// Each currency id becomes a top-level key. Keys written later in PrepareMatchers replace
        /// any equal key.
        /// </summary>
        private void PrepareCurrencies(JObject jobject)
        {
            foreach (KeyValuePair<string, int> pair in Currencies)
            {
                jobject[pair.Key] = pair.Value;
            }
        }

        /// <summary>
        /// Fills the matchers JSON in a fixed order, and the social links come last because they
        /// need an awaited credential list.
        /// </summary>
        private async Task PrepareMatchers(MatchersSection section, CancellationToken ct)
        {

            PreparePvpMatchers(section.JsonProfile);
            PreparePlayerMatchers(section.JsonProfile);
            PrepareCratesMatchers(section.JsonProfile);
            PrepareCurrencies(section.JsonProfile);
            PrepareLeagueMatchers(section.JsonProfile);
            await PrepareSocialMatchers(section.JsonProfile, ct);
        }

        /// <summary>
        /// Shows the reset popup first. Only profile or datacenter resets then disconnect, drop
        /// headless worlds in TransitionalHost mode, destroy the profile object, load level 0 and
        /// reconnect.
        /// </summary>
        private async Task ClientResetedAsync(RewardItem resetItem, String message, CancellationToken ct)
        {
            MetagameComponent metagame = World.GetMetaGame().GetComponent<MetagameComponent>();

            await metagame.ShowResetPopup(this, resetItem, message, ct);
            ct.ThrowIfCancellationRequested();

            if (resetItem is ResetProfileRewardItem || resetItem is ResetDatacenterRewardItem)
            {
                World.GetClient().DisconnectFromServers();

                if (World.GetClient().CurrentClientLink.Settings.ClientMode == ClientComponent.ClientMode.TransitionalHost)
                {
                    // The selection is copied with ToArray so the Worlds collection can be
                    // modified inside the loop.
                    foreach (var scene in GameApplication.Instance.Worlds.Where(X => X.Headless).ToArray())
                    {
                        GameApplication.Instance.Worlds.Remove(scene);
                        scene.Dispose();
                    }
                }

                PlayerProfileSceneExtension.GetProfileGameObject(World)?.Destroy();
                await World.LoadLevelFromIndex(0, ct);
                ct.ThrowIfCancellationRequested();
                await World.GetClient().Connect(ct);
                ct.ThrowIfCancellationRequested();
            }
        }
        #endregion

        #region Verify TimeDiff
        private void CheckLocalTimeDiff()
        {
            GetTimeDeltaOnServer(CancellationToken).FireAndForgetTask();
        }

        private void OnEnterForeground()
        {
            GetTimeDeltaOnServer(CancellationToken).FireAndForgetTask();
        }

        /// <summary>
        /// Sends local ticks and stores server time minus local time. For example, a reply of
        /// 12:00:05 at a local 12:00:00 gives +5 s.
        /// </summary>
        async Task GetTimeDeltaOnServer(CancellationToken ct)
        {
            DateTime timeOnServer = await GetTimeOnServerRequest(DateTime.Now.Ticks, ct);
            ServerDeltaTime = timeOnServer - DateTime.Now;
        }
        #endregion

        /// <summary>
        /// Per-user database keyed by path and FedId.
        /// </summary>
        private Database GetDatabase()
        {
            return PerUserDatabase.GetDatabase(DatabasePath, FedId, false);
        }

        private Database GetGameplayDatabase()
        {
            return PerUserDatabase.GetDatabase(GameplayDatabasePath, FedId, false);
        }

        /// <summary>
        /// Runs only on the synchronization server and only while StartingInventoryLoaded is false.
        /// Every early return leaves the flag false, so a later call tries again.
        /// </summary>
        public async Task LoadStartingInventory(CancellationToken ct)
        {
            if (World.GetSynchronization().IsServer && !StartingInventoryLoaded)
            {
                CRMComponent crm = null;
                if (World.GetCRM() != null)
                {
                    crm = await World.GetCRM().GetUserComponentAsync<CRMComponent>(FedId, ct);
                }

                // The inventory is granted only when a CRM component and its config are available.
                if (crm == null)
                {
                    return;
                }

                StandardCrm.Data config = await crm.CrmConfigAsync(ct);

                if (config == null)
                {
                    return;
                }

                string startingInventoryTableName = "StartingInventory";
                Database database = GetDatabase();

                // A missing database or "StartingInventory" table leaves the inventory unloaded.
                if (database == null || !database.Tables.ContainsKey(startingInventoryTableName))
                {
                    return;
                }

                Rewards startingInventory = database.GetTable<Rewards>(startingInventoryTableName);
                foreach (var reward in startingInventory)
                {
                    // Each table row can produce several random rewards, and each is claimed into
                    // this profile.
                    var rewards = reward.CreateRandomRewards(GameTrackingComponent.IncomeSource.FREE_CASH, World);

                    for (int i = 0; i < rewards.Count; i++)
                    {
                        rewards[i].Claim(World, this);
                    }
                }
                // The flag is set after all claims, then synchronization is requested so clients
                // see the new state.
                StartingInventoryLoaded = true;
                World.GetSynchronization().RequestSynchronization();
            }
        }

        public void CheckRewardsTrackVersion()
        {
            var database = GetDatabase();
        }
        #region Rewards and Crates Tracking

        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately, changeEveryNTimes: 4)]
        [TemplateIgnore]
        [Mutable]
        [Category("Rewards")]
        [Browsable(true)]
        public List<RewardItem> EndMatchRewards
        {
            get
            {
                return endMatchRewards;
            }
            // Plain assignment: no NotifySet and no property-change reaction.
            set
            {
                endMatchRewards = value;
            }
        }

        public void AddEndMatchReward(RewardItem reward)
        {
            EndMatchRewards.Add(reward);
        }

        public void GetGameRewards(String callback)
        {
            var ret = GetUnclaimedRewardsObjects();
        }

        /// <summary>
        /// Returns an empty dictionary when there are no end-match rewards. Otherwise "rewards"
        /// holds each reward's display object, built from a copy of the list.
        /// </summary>
        public Dictionary<string, object> GetUnclaimedRewardsObjects()
        {
            CurrenciesComponent currenciesComponent = World.GetMetaGame()?.GetComponent<CurrenciesComponent>();

            Dictionary<string, object> ret = new Dictionary<string, object>();

            List<RewardItem> rewards = EndMatchRewards.ToList();

            if ((rewards.Count) != 0)
            {
                ret["rewards"] = rewards.Select(x => x.GetObject(World, this)).ToList();
            }


            return ret;
        }

        #region FTUE

        /// <summary>
        /// Starts true through ftueActivated.
        /// </summary>
        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately)]
        public bool FTUEActivated
        {
            get
            {
                return ftueActivated;
            }
            set
            {
                NotifySet(ref ftueActivated, value);
            }
        }

        #endregion
        public void BuildUnclaimedRewardForGameResultObject(bool isInTraining)
        {
            CurrenciesComponent currenciesComponent = World.GetMetaGame()?.GetComponent<CurrenciesComponent>();
        }

        bool ftueActivated = true;
        #endregion

        #region Daily Battle
        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately)]
        public int DailyBattlePoints
        {
            get
            {
                return dailyBattlePoints;
            }
            set
            {
                NotifySet(ref dailyBattlePoints, value);
            }
        }

        int dailyBattlePoints = 0;

        /// <summary>
        /// Null until assigned.
        /// </summary>
        public List<RewardItem> OfflineMatchWinRewards { get; set; } = null;

        public List<RewardItem> OfflineMatchLoseOrDrawRewards { get; set; } = null;

        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately)]
        public int DailyBattleLeague
        {
            get
            {
                return dailyBattleLeague;
            }

            set
            {
                NotifySet(ref dailyBattleLeague, value);
            }
        }

        /// <summary>
        /// Starts at league 1.
        /// </summary>
        int dailyBattleLeague = 1;

        #endregion

        #region Daily battle milestone
        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately, changeEveryNTimes: 4)]
        [TemplateIgnore]
        public Dictionary<string, DailyBattleMilestone> DailyBattleMilestonesByPoint { get; set; } = new Dictionary<string, DailyBattleMilestone>();
        #endregion

        #region Rewards
        [TemplateIgnore]
        Dictionary<string, int> seedMap = new Dictionary<string, int>();

        #region CrateRewards
        private List<RewardItem> endMatchRewards = new List<RewardItem>();

        Dictionary<string, object> unclaimedRewardsObject = null;
        #endregion

        /// <summary>
        /// Changes to this property trigger an extra Sync in OnPropertyChanged.
        /// </summary>
        [Category("Rewards")]
        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately, changeEveryNTimes: 4)]
        [TemplateIgnore]
        public Dictionary<string, object> UnclaimedRewardsObject
        {
            get
            {
                return unclaimedRewardsObject;
            }

            set
            {
                NotifySet(ref unclaimedRewardsObject, value);
            }
        }
        #endregion

        #region SeasonPass - Offer

        /// <summary>
        /// ActiveSeason searches this list from the end.
        /// </summary>
        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately, changeEveryNTimes: 4)]
        public List<SeasonData> RetrievedSeasons { get; set; } = new List<SeasonData>();

        #endregion

        #region ADS - Installation Date

        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately)]
        public DateTime InstallationDate
        {
            get
            {
                return installationDate;
            }

            set
            {
                NotifySet(ref this.installationDate, value);
            }
        }

        /// <summary>
        /// Server-only. The standard profile's creation date is kept unless its year equals the
        /// default DateTime year, in which case the current UTC time is used.
        /// </summary>
        async Task RetrieveInstallationDate(CancellationToken ct)
        {
            if (Session == null || !World.IsServer())
                return;

            var stdProfile = await Session.GetService<StorageService>().GetProfile().GetStandardProfile(ct);
            if (stdProfile.Created.Year != new DateTime().Year)
            {
                InstallationDate = stdProfile.Created;
            }
            else
            {
                InstallationDate = DateTime.UtcNow;
            }
        }

        private DateTime installationDate;
        #endregion

        #region Analytics - last login date
        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately)]
        public DateTime LastLoginDate
        {
            get
            {
                return lastLoginDate;
            }

            set
            {
                NotifySet(ref this.lastLoginDate, value);
            }
        }

        private DateTime lastLoginDate;
        #endregion

        #region Analytics - Login Per Day
        /// <summary>
        /// Exported to matchers as "LoginsPerDay".
        /// </summary>
        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately)]
        public int LoginsPerDay
        {
            get
            {
                return loginsPerDay;
            }

            set
            {
                NotifySet(ref this.loginsPerDay, value);
            }

        }
        private int loginsPerDay = 0;
        #endregion

        #region TelemetrySession
        /// <summary>
        /// Tracking data from the server. Used to check is we know if the player has launched the app already
        /// </summary>
        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately)]
        [TemplateIgnore]
        public bool HasTrackingData
        {
            get
            {
                return hasTrackingData;
            }
            set
            {
                NotifySet(ref hasTrackingData, value);
            }
        }
        bool hasTrackingData = false;

        /// <summary>
        /// Flag indicating that a server has already tracked a "first launch"
        /// </summary>
        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately)]
        [TemplateIgnore]
        public bool IsFirstLaunchTracked
        {
            get
            {
                return isFirstLaunchTracked;
            }
            set
            {

                NotifySet(ref isFirstLaunchTracked, value);
            }
        }
        bool isFirstLaunchTracked = false;
        #endregion

        #region Starting Inventory

        /// <summary>
        /// Gate for LoadStartingInventory, which sets it after granting.
        /// </summary>
        [TemplateIgnore]
        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately)]
        public bool StartingInventoryLoaded
        {
            get
            {
                return startingInventoryLoaded;
            }

            set
            {
                NotifySet(ref startingInventoryLoaded, value);
            }
        }

        private bool startingInventoryLoaded = false;
        #endregion

        #region Rewards   
        /// <summary>
        /// Forwards to SetOldLevel, which may run remotely.
        /// </summary>
        public void NativeSetOldValues(int level, float xp)
        {
            SetOldLevel(level, xp);
        }

        /// <summary>
        /// Returns the last level-up rewards as display objects wrapped as { unlocks }.
        /// </summary>
        public object NativeGetUnlocksByLevel(int level)
        {
            List<object> unlocks = new List<object>();
            foreach (var item in LastLevelUpRewards)
            {
                unlocks.Add(item.GetObject(World, this));
            }
            return new { unlocks = unlocks };
        }

        /// <summary>
        /// A level change only requests synchronization here.
        /// </summary>
        protected virtual void OnPlayerLevelUp()
        {
            World.GetSynchronization().RequestSynchronization();
        }


        /// <summary>
        /// After forwarding, it returns, so the fields change only on the side that runs the body.
        /// XpLastWon is reset to 0 there.
        /// </summary>
        [Remote(RemoteAttribute.Permission.Any, RemoteAttribute.Permission.Any, true)]
        void SetOldLevel(int level, float xp, RemoteSource source = null)
        {
            RemoteCallContext remote = this.RemoteCall(true, "SetOldLevel");
            if (remote.ShouldInvoke)
            {
                remote.Invoke(level, xp);
                return;
            }

            OldLevel = level;
            OldXpProgression = xp;
            XpLastWon = 0;
        }
        #endregion

        #region Rewards


        public event EventHandler<PlayerXpChangedArgs> OnPlayerXpChanged;

        /// <summary>
        /// Carries the saved profile for OnProfileSaveCompleted listeners.
        /// </summary>
        public class ProfileFinishedSavingArgs : RoutedEventArgs
        {
            public PlayerProfileComponent profile;

            public ProfileFinishedSavingArgs(PlayerProfileComponent _profile)
            {
                profile = _profile;
            }
        }

        public class PlayerLevelChangedArgs : EventArgs
        {
            public int Level { get; set; }
            public int PreviousLevel { get; set; }
        }

        public class PlayerXpChangedArgs : EventArgs
        {
            public int Xp { get; set; }
            public int Level { get; set; }
            public int PreviousLevel { get; set; }
        }

        /// <summary>
        /// Explicit values matter because SetPlayerName converts the remote answer through int back
        /// to this enum.
        /// </summary>
        public enum SetPlayerNameResult
        {
            Success = 0,
            SameName = 1,
            Offline = 2,
            NameTooShort = 3,
            NotEnoughCurrency = 4,
            ServiceOrComponentIsNull = 5,
            ProfanityCheckFailed = 6,
            BlankName = 7,
        }

        #endregion

        #region Level xp

        // New Spreadsheet

        public class PlayerLevelData : TableLoader.GenericElement<int>
        {
            public int XPRequired { get; set; }
            public int AvatarRewards { get; set; }
            public int BackgroundRewards { get; set; }
            public int SoundRewards { get; set; }
            public int ModsSlots { get; set; }
            /// <summary>
            /// Maps the spreadsheet columns "Avatar_Borders" and "Level" onto these properties.
            /// Level is the table key.
            /// </summary>
            [ColumnName("Avatar_Borders")] public string AvatarBorders { get; set; }
            [ColumnName("Level")] public int Id { get; set; }
        }

        private class PlayerLevelsDataCollection : TableLoader.GenericTable<int, PlayerLevelData>
        {
            public PlayerLevelData GetLevel(int level)
            {
                // Returns null for a level missing from the table instead of throwing.
                if (Table.ContainsKey(level))
                {
                    return Table[level];
                }

                return null;
            }
        }
        #endregion

        #region FTUE Endless Run
        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately)]
        public bool EnableDemoMode
        {
            get
            {
                return enableDemoMode;
            }

            set
            {
                NotifySet(ref this.enableDemoMode, value);
            }
        }
        bool enableDemoMode = false;

        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately)]
        public bool FTUEEndRewardsClaimed
        {
            get
            {
                return FTUEEndRewardsClaimedValue;
            }

            set
            {
                NotifySet(ref this.FTUEEndRewardsClaimedValue, value);
            }
        }
        bool FTUEEndRewardsClaimedValue = false;
        #endregion

        #region PVP
        /// <summary>
        /// Adds the amount and floors the total at zero. For example, 30 plus -50 first stores -20,
        /// then 0, and each assignment raises the Xp change.
        /// </summary>
        public void AddXp(int xp, GameTrackingComponent.IncomeSource source)
        {
            Xp += xp;
            if (Xp < 0)
            {
                Xp = 0;
            }
        }

        #endregion

        #region Push Popup
        /// <summary>
        /// -1 is the starting value for both tap reminders.
        /// </summary>
        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately)]
        [TemplateIgnore]
        public int FTUETapReminderQuickMatch
        {
            get
            {
                return FTUETapReminderQuickMatchValue;
            }

            set
            {
                NotifySet(ref this.FTUETapReminderQuickMatchValue, value);
            }
        }
        int FTUETapReminderQuickMatchValue = -1;

        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately)]
        [TemplateIgnore]
        public int FTUETapReminderTraining
        {
            get
            {
                return FTUETapReminderTrainingValue;
            }

            set
            {
                NotifySet(ref this.FTUETapReminderTrainingValue, value);
            }
        }
        #endregion
        int FTUETapReminderTrainingValue = -1;

        /// <summary>
        /// Exported to matchers under the "FinishedTutorial" key.
        /// </summary>
        [TemplateIgnore]
        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately)]
        public bool PVPActivated
        {
            get
            {
                return PVPActivatedValue;
            }

            set
            {
                NotifySet(ref this.PVPActivatedValue, value);
            }
        }
        bool PVPActivatedValue = false;

        [TemplateIgnore]
        [Mutable]
        public TrackingData TrackingData { get; set; } = new TrackingData();

        /// <summary>
        /// Pending tracking entries synced with the profile.
        /// </summary>
        [TemplateIgnore]
        [Mutable]
        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately, changeEveryNTimes: 2)]
        public List<TrackingData> TrackingDataPending { get; set; } = new List<TrackingData>();
    }
}
