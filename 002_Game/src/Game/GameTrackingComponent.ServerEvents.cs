/*
 * Declares the tracking hooks for the game. Static routed events cover progression, gameplay
 * reports, reward chests, spectators and session or performance data. A set of protected methods
 * each hands one server event to TrackServerEvent, with a fixed ServerEvents constant and an
 * anonymous object built from the method's own parameters. Because C# takes anonymous property
 * names from the variables, each payload field is named exactly like its parameter, so renaming a
 * parameter renames the field. None of these methods reads or writes the component's fields or
 * checks its arguments, so they can be called in any order, and nulls or negative numbers go into
 * the payload unchanged.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Casper;
using Ixtarex.Communication;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Util;
using Ixtarex.Engine;
using Ixtarex.Engine.UI;
using Ixtarex.Engine.UI.Flash;
using ScaleMode = Ixtarex.Engine.UI.Flash.ScaleMode;
using System.Collections.Concurrent;
using Ixtarex.Collections;
using Network = Ixtarex.Engine.Network;

namespace Game
{
    public partial class GameTrackingComponent
    {
        public bool EnableCrashlytics { get; set; } = false;//By Default this is OFF
        /// <summary>
        /// Defaults to false; the public setter lets any holder of the component switch it.
        /// </summary>
        public bool EnableGLOT { get; set; } = false;

        #region Progression Change test
        /// <summary>
        /// These definitions are static, so one instance of each event is shared by every
        /// GameTrackingComponent; each is created with RoutingStrategy.Direct.
        /// </summary>
        public static readonly RoutedEvent<ItemUsedArgs> ItemUsedEvent = new RoutedEvent<ItemUsedArgs>(RoutingStrategy.Direct);
        public static readonly RoutedEvent<ReceiveChestArgs> ReceiveChestEvent = new RoutedEvent<ReceiveChestArgs>(RoutingStrategy.Direct);
        public static readonly RoutedEvent<UpgradedItemArgs> UpgradeItemEvent = new RoutedEvent<UpgradedItemArgs>(RoutingStrategy.Direct);
        public static readonly RoutedEvent<ProgressionArgs> ProgressionRefreshEvent = new RoutedEvent<ProgressionArgs>(RoutingStrategy.Direct);
        #endregion

        /// <summary>
        /// Created together with the component, so it is not null unless someone assigns null
        /// through this public field.
        /// </summary>
        public Textfield debugText = new Textfield();

        /// <summary>
        /// Both collections start empty and belong to this instance; for perfStatsDict, a second
        /// Add with an existing key throws, while the indexer overwrites the entry.
        /// </summary>
        private List<string> pathsWrittenTo = new List<string>();
        private Dictionary<string, PerformanceStats> perfStatsDict = new Dictionary<string, PerformanceStats>();

        /// <summary>
        /// Zero ticks, equal to TimeSpan.Zero, until a real reading is stored.
        /// </summary>
        private TimeSpan lastTotalProcessorTime = new TimeSpan(0);

        /// <summary>
        /// Starts as the literal "Opened Application" rather than null or empty, so any read before
        /// the first assignment gets that label.
        /// </summary>
        private string lastPerfWriteLocation = "Opened Application";

        /// <summary>
        /// Defaults to 250 milliseconds, a quarter of a second; the public setter can replace it.
        /// </summary>
        public Time PostFrequency { get; set; } = Time.FromMilliseconds(250f);

        /// <summary>
        /// Maps a string key to an int and starts empty; repeated keys follow normal Dictionary
        /// rules, where Add throws and the indexer overwrites.
        /// </summary>
        private Dictionary<string, int> playersInDangerZone = new Dictionary<string, int>();

        #region Gameplay report
        /// <summary>
        /// Each report event has its own argument type, so a handler's signature fixes which report
        /// it can receive.
        /// </summary>
        public static readonly RoutedEvent<RoundResults> RoundResultsEvent = new RoutedEvent<RoundResults>(RoutingStrategy.Direct);
        public static readonly RoutedEvent<RewardChestCurrencyOpenedArgs> RewardChestCurrencyOpenedEvent = new RoutedEvent<RewardChestCurrencyOpenedArgs>(RoutingStrategy.Direct);
        public static readonly RoutedEvent<RewardChestItemsOpenedArgs> RewardChestItemsOpenedEvent = new RoutedEvent<RewardChestItemsOpenedArgs>(RoutingStrategy.Direct);
        public static readonly RoutedEvent<RewardChestSkippedArgs> RewardChestSkippedEvent = new RoutedEvent<RewardChestSkippedArgs>(RoutingStrategy.Direct);
        public static readonly RoutedEvent<SpectatorItemUsedArgs> SpectatorActionEvent = new RoutedEvent<SpectatorItemUsedArgs>(RoutingStrategy.Direct);
        public static readonly RoutedEvent<SpectatorActionDamageDoneArgs> SpectatorActionDamageDoneEvent = new RoutedEvent<SpectatorActionDamageDoneArgs>(RoutingStrategy.Direct);
        public static readonly RoutedEvent<GhostFollowedPlayerArgs> ghostFollowedPlayerEvent = new RoutedEvent<GhostFollowedPlayerArgs>(RoutingStrategy.Direct);
        public static readonly RoutedEvent<HealthPackUsedArgs> HealthPackUsedEvent = new RoutedEvent<HealthPackUsedArgs>(RoutingStrategy.Direct);
        public static readonly RoutedEvent<RingOfDeathDamageArgs> RingOfDeathDamageEvent = new RoutedEvent<RingOfDeathDamageArgs>(RoutingStrategy.Direct);

        /// <summary>
        /// One TrackedSession per component, created with it, so it is never null at start.
        /// </summary>
        private TrackedSession sessionEvent = new TrackedSession();
        #endregion

        #region Session Tracking

		/// <summary>
		/// Several events below share an argument type: InstantDeathEvent and
		/// EnvironmentDamageEvent both use DamageEventArgs, and four weapon events use
		/// WeaponShootEventArgs. Handlers tell these apart by the event field, not by the
		/// arguments.
		/// </summary>
		public static readonly RoutedEvent<OrbCollectedEventArgs> OrbCollectedEvent = new RoutedEvent<OrbCollectedEventArgs>(RoutingStrategy.Direct);
		public static readonly RoutedEvent<DamageEventArgs> InstantDeathEvent = new RoutedEvent<DamageEventArgs>(RoutingStrategy.Direct);
		public static readonly RoutedEvent<DamageEventArgs> EnvironmentDamageEvent = new RoutedEvent<DamageEventArgs>(RoutingStrategy.Direct);
		public static readonly RoutedEvent<WeaponDroppedArgs> WeaponDropped = new RoutedEvent<WeaponDroppedArgs>(RoutingStrategy.Direct);
        public static readonly RoutedEvent<WeaponShootEventArgs> ShotWeapon = new RoutedEvent<WeaponShootEventArgs>(RoutingStrategy.Direct);
        public static readonly RoutedEvent<WeaponShootEventArgs> ProjectileHit = new RoutedEvent<WeaponShootEventArgs>(RoutingStrategy.Direct);
        public static readonly RoutedEvent<WeaponShootEventArgs> UsedWeaponAbility = new RoutedEvent<WeaponShootEventArgs>(RoutingStrategy.Direct);
        public static readonly RoutedEvent<WeaponShootEventArgs> WeaponAbilityHit = new RoutedEvent<WeaponShootEventArgs>(RoutingStrategy.Direct);
		public static readonly RoutedEvent<RoundEntrySpectatorEventArgs> SpectatorEntered = new RoutedEvent<RoundEntrySpectatorEventArgs>(RoutingStrategy.Direct);
		public static readonly RoutedEvent<RoundEntryCombatantEventArgs> CombatantEntered = new RoutedEvent<RoundEntryCombatantEventArgs>(RoutingStrategy.Direct);
        public static readonly RoutedEvent<WritePerformanceJsonArgs> WritePerformanceJsonEvent = new RoutedEvent<WritePerformanceJsonArgs>(RoutingStrategy.Direct);
        public static readonly RoutedEvent<ChestOpenCombatEventArgs> OpenedChest = new RoutedEvent<ChestOpenCombatEventArgs>(RoutingStrategy.Direct);
        public static readonly RoutedEvent<PlayerDeathArgs> PlayerDeathEvent = new RoutedEvent<PlayerDeathArgs>(RoutingStrategy.Direct);
        #endregion

        /// <summary>
        /// Because this is a static field initializer, GetIapGameParameters must be a static,
        /// parameterless method that returns string. The field is not readonly, so the stored
        /// delegate can be replaced later.
        /// </summary>
        static TrackingManager.GetIapGameParametersFunction GetIapGameParametersDelegate = GetIapGameParameters;

        #region Mod Methods

        /// <summary>
        /// For example, TrackGsReceiveItem(g, "f1", src, name, type, 12) builds { event_group = g,
        /// fed_id = "f1", income_source = src, item_name = name, item_type = type,
        /// total_number_of_gear_cards = 12 }.
        /// </summary>
        protected void TrackGsReceiveItem(ServerEventGroup event_group, string fed_id, ServerIncomeSource income_source, ServerItemName item_name, ServerItemType item_type, int total_number_of_gear_cards)
        {
            TrackServerEvent(ServerEvents.GS_RECEIVE_ITEM, new
            {
                event_group,
                fed_id,
                income_source,
                item_name,
                item_type,
                total_number_of_gear_cards

        });
        }

        /// <summary>
        /// Has the same fields as TrackGsCurrencyEarnedPurchase plus content_id, which comes first
        /// both in the parameter list and in the payload.
        /// </summary>
        protected void TrackGsCurrencyEarnedIap(string content_id, int currency_earned, ServerCurrency currency_type, ServerEventGroup event_group, string fed_id)
        {
            TrackServerEvent(ServerEvents.GS_CURRENCY_EARNED_IAP, new
            {
                content_id,
                currency_earned,
                currency_type,
                event_group,
                fed_id

        });
        }

        /// <summary>
        /// The anonymous object has no properties, so GLOT_REINSTALL_EVENT carries an empty payload
        /// and the event constant alone is the signal.
        /// </summary>
        protected void TrackServerGlotReinstallEvent()
        {
        //If the device is reinstalled....
            TrackServerEvent(ServerEvents.GLOT_REINSTALL_EVENT, new
            {

        });
        }

        /// <summary>
        /// Unlike the environment kill events, there is no opponent field here. The kill is tied to
        /// the ring through ring_of_death_id, a field TrackGsRoundStart also sends.
        /// </summary>
        protected void TrackGsRingOfDeathKill(ServerEventGroup event_group, string fed_id, int hp_change, float location_x, float location_y, int ring_of_death_id, string round_instance_id)
        {
            TrackServerEvent(ServerEvents.GS_RING_OF_DEATH_KILL, new
            {
                event_group,
                fed_id,
                hp_change,
                location_x,
                location_y,
                ring_of_death_id,
                round_instance_id

        });
        }

        /// <summary>
        /// All five referral values are plain strings, sent under their utm_ names unchanged.
        /// </summary>
        protected void TrackServerGlotInstallReferral(string utm_campaign, string utm_content, string utm_medium, string utm_source, string utm_term)
        {
            TrackServerEvent(ServerEvents.GLOT_INSTALL_REFERRAL, new
            {
                utm_campaign,
                utm_content,
                utm_medium,
                utm_source,
                utm_term

        });
        }

        /// <summary>
        /// Sends just two fields: the token string and its ServerTransportType.
        /// </summary>
        protected void TrackGaiaPnTracking(string pn_token, ServerTransportType transport_type)
        {
            TrackServerEvent(ServerEvents.GAIA_PN_TRACKING, new
            {
                pn_token,
                transport_type

        });
        }

        /// <summary>
        /// install_receipt_result is an int passed straight through; this method gives no meaning
        /// to its values.
        /// </summary>
        protected void TrackIapv2InstallReceipt(string install_receipt_id, int install_receipt_result)
        {
            TrackServerEvent(ServerEvents.IAPV2_INSTALL_RECEIPT, new
            {
                install_receipt_id,
                install_receipt_result

        });
        }

        /// <summary>
        /// The absence of content_id is what separates this payload from
        /// TrackGsCurrencyEarnedIap's.
        /// </summary>
        protected void TrackGsCurrencyEarnedPurchase(int currency_earned, ServerCurrency currency_type, ServerEventGroup event_group, string fed_id)
        {
            TrackServerEvent(ServerEvents.GS_CURRENCY_EARNED_PURCHASE, new
            {
                currency_earned,
                currency_type,
                event_group,
                fed_id

        });
        }

        /// <summary>
        /// Carries the same pointcut_id and popup_id as TrackGaiaDisplayCrmPopup, with click_type
        /// added ahead of them.
        /// </summary>
        protected void TrackGaiaClicksOnCrmPopup(ServerClickType click_type, string pointcut_id, string popup_id)
        {
            TrackServerEvent(ServerEvents.GAIA_CLICKS_ON_CRM_POPUP, new
            {
                click_type,
                pointcut_id,
                popup_id

        });
        }

        /// <summary>
        /// The reward is described by a name and an int amount, keyed to a pointcut_id but with no
        /// popup_id.
        /// </summary>
        protected void TrackServerGaiaGetCrmReward(string pointcut_id, int reward_amount, string reward_name)
        {
            TrackServerEvent(ServerEvents.GAIA_GET_CRM_REWARD, new
            {
                pointcut_id,
                reward_amount,
                reward_name

        });
        }

        /// <summary>
        /// Sends six fields. time_between_sessions and time_spent are ints in whatever unit the
        /// caller supplies. time_direction uses TimeDirection rather than a Server-prefixed type.
        /// </summary>
        protected void TrackServerGlotLaunchResume(int channel_id, ServerCrashDetection crash_detection, ServerLaunchType launch_type, int time_between_sessions, TimeDirection time_direction, int time_spent)
        {
            TrackServerEvent(ServerEvents.GLOT_LAUNCH_RESUME, new
            {
                channel_id,
                crash_detection,
                launch_type,
                time_between_sessions,
                time_direction,
                time_spent

        });
        }

        /// <summary>
        /// campaign_list arrives as one string, not as a collection.
        /// </summary>
        protected void TrackServerGaiaCrmConfigDownloaded(string campaign_list)
        {
            TrackServerEvent(ServerEvents.GAIA_CRM_CONFIG_DOWNLOADED, new
            {
                campaign_list

        });
        }

        /// <summary>
        /// Sends only the two identifiers, with no click or reward data; the click and reward
        /// methods reuse pointcut_id.
        /// </summary>
        protected void TrackGaiaDisplayCrmPopup(string pointcut_id, string popup_id)
        {
            TrackServerEvent(ServerEvents.GAIA_DISPLAY_CRM_POPUP, new
            {
                pointcut_id,
                popup_id

        });
        }

        /// <summary>
        /// The payload names the chest type and income source but, unlike the in-round events,
        /// carries no round_instance_id.
        /// </summary>
        protected void TrackGsReceiveChest(ServerEventGroup event_group, string fed_id, ServerIncomeSource income_source, ServerChestType received_chest_type)
        {
            TrackServerEvent(ServerEvents.GS_RECEIVE_CHEST, new
            {
                event_group,
                fed_id,
                income_source,
                received_chest_type

        });
        }

        /// <summary>
        /// Has the same nine fields, in the same order, as
        /// TrackGsEnvironmentInteractionDamageDealtByCombatant; only the event constant tells a
        /// kill from a damage report.
        /// </summary>
        protected void TrackGsEnvironmentInteractionKillByCombatant(int environment_id, ServerEventGroup event_group, string fed_id, int hp_change, float location_x, float location_y, string opponent_fed_id, int opponent_opening_chest, string round_instance_id)
        {
            TrackServerEvent(ServerEvents.GS_ENVIRONMENT_INTERACTION_KILL_BY_COMBATANT, new
            {
                environment_id,
                event_group,
                fed_id,
                hp_change,
                location_x,
                location_y,
                opponent_fed_id,
                opponent_opening_chest,
                round_instance_id

        });
        }

        /// <summary>
        /// The six slots are separate fields, slot_1 to slot_6, each a ServerItemName. Since no
        /// parameter has a default, every call must supply all six even when fewer items are
        /// equipped.
        /// </summary>
        protected void TrackGsGearEquipped(ServerEventGroup event_group, string fed_id, string round_instance_id, ServerItemName slot_1, ServerItemName slot_2, ServerItemName slot_3, ServerItemName slot_4, ServerItemName slot_5, ServerItemName slot_6)
        {
            TrackServerEvent(ServerEvents.GS_GEAR_EQUIPPED, new
            {
                event_group,
                fed_id,
                round_instance_id,
                slot_1,
                slot_2,
                slot_3,
                slot_4,
                slot_5,
                slot_6

        });
        }

        /// <summary>
        /// Old and new values come in pairs, with new before old. For example, ("a2", "a1", "v2",
        /// "v1", 1) yields idfa_new = "a2", idfa_old = "a1", idfv_new = "v2", idfv_old = "v1",
        /// reinstall = 1. reinstall is an int, not a bool.
        /// </summary>
        protected void TrackServerGlotUsersIdentifiersChanged(string idfa_new, string idfa_old, string idfv_new, string idfv_old, int reinstall)
        {
            TrackServerEvent(ServerEvents.GLOT_USER_S_IDENTIFIERS_CHANGED, new
            {
                idfa_new,
                idfa_old,
                idfv_new,
                idfv_old,
                reinstall

        });
        }

        /// <summary>
        /// These eleven fields describe only the acting player's side; TrackGsAbilityDamageDealt
        /// sends the same fields plus four about the opponent.
        /// </summary>
        protected void TrackGsAbilityActivated(int battle_gear_level, int battle_player_level, ServerEventGroup event_group, string fed_id, int friendly_flag, int gear_level, ServerItemName item_name, float location_x, float location_y, string round_instance_id, int stealth_zone)
        {
            TrackServerEvent(ServerEvents.GS_ABILITY_ACTIVATED, new
            {
                battle_gear_level,
                battle_player_level,
                event_group,
                fed_id,
                friendly_flag,
                gear_level,
                item_name,
                location_x,
                location_y,
                round_instance_id,
                stealth_zone

        });
        }

        /// <summary>
        /// Adds opponent_fed_id, opponent_friendly_flag, opponent_opening_chest and
        /// opponent_stealth_zone to the activation fields. The opponent's friendly flag and stealth
        /// zone are strings, while the player's own friendly_flag and stealth_zone are ints, so the
        /// payload carries the two sides with different types.
        /// </summary>
        protected void TrackGsAbilityDamageDealt(int battle_gear_level, int battle_player_level, ServerEventGroup event_group, string fed_id, int friendly_flag, int gear_level, ServerItemName item_name, float location_x, float location_y, string opponent_fed_id, string opponent_friendly_flag, int opponent_opening_chest, string opponent_stealth_zone, string round_instance_id, int stealth_zone)
        {
            TrackServerEvent(ServerEvents.GS_ABILITY_DAMAGE_DEALT, new
            {
                battle_gear_level,
                battle_player_level,
                event_group,
                fed_id,
                friendly_flag,
                gear_level,
                item_name,
                location_x,
                location_y,
                opponent_fed_id,
                opponent_friendly_flag,
                opponent_opening_chest,
                opponent_stealth_zone,
                round_instance_id,
                stealth_zone

        });
        }

        /// <summary>
        /// Shares its exact field list with TrackGsSpectatorActionDamageDealt. Unlike the
        /// environment events, it has no opponent_fed_id, only opponent_opening_chest.
        /// </summary>
        protected void TrackGsSpectatorActionKill(ServerEventGroup event_group, string fed_id, int hp_change, ServerItemName item_name, float location_x, float location_y, int opponent_opening_chest, string round_instance_id, int spectator_energy)
        {
            TrackServerEvent(ServerEvents.GS_SPECTATOR_ACTION_KILL, new
            {
                event_group,
                fed_id,
                hp_change,
                item_name,
                location_x,
                location_y,
                opponent_opening_chest,
                round_instance_id,
                spectator_energy

        });
        }

        /// <summary>
        /// Matches TrackGsEnvironmentInteractionActivatedByCombatant, with spectator_energy
        /// appended last.
        /// </summary>
        protected void TrackGsEnvironmentInteractionActivatedBySpectator(int environment_id, ServerEventGroup event_group, string fed_id, float location_x, float location_y, string round_instance_id, int spectator_energy)
        {
            TrackServerEvent(ServerEvents.GS_ENVIRONMENT_INTERACTION_ACTIVATED_BY_SPECTATOR, new
            {
                environment_id,
                event_group,
                fed_id,
                location_x,
                location_y,
                round_instance_id,
                spectator_energy

        });
        }

        /// <summary>
        /// A performed action carries no hp_change and no opponent field, only the item, the
        /// position, the round and spectator_energy.
        /// </summary>
        protected void TrackGsSpectatorActionPerformed(ServerEventGroup event_group, string fed_id, ServerItemName item_name, float location_x, float location_y, string round_instance_id, int spectator_energy)
        {
            TrackServerEvent(ServerEvents.GS_SPECTATOR_ACTION_PERFORMED, new
            {
                event_group,
                fed_id,
                item_name,
                location_x,
                location_y,
                round_instance_id,
                spectator_energy

        });
        }

        /// <summary>
        /// Only the ServerEvents constant distinguishes this payload from the spectator kill report
        /// above; hp_change is sent with whatever sign the caller gives it.
        /// </summary>
        protected void TrackGsSpectatorActionDamageDealt(ServerEventGroup event_group, string fed_id, int hp_change, ServerItemName item_name, float location_x, float location_y, int opponent_opening_chest, string round_instance_id, int spectator_energy)
        {
            TrackServerEvent(ServerEvents.GS_SPECTATOR_ACTION_DAMAGE_DEALT, new
            {
                event_group,
                fed_id,
                hp_change,
                item_name,
                location_x,
                location_y,
                opponent_opening_chest,
                round_instance_id,
                spectator_energy

        });
        }

        /// <summary>
        /// Sends six fields: an activation has no hp_change and no opponent data, unlike the damage
        /// and kill variants.
        /// </summary>
        protected void TrackGsEnvironmentInteractionActivatedByCombatant(int environment_id, ServerEventGroup event_group, string fed_id, float location_x, float location_y, string round_instance_id)
        {
            TrackServerEvent(ServerEvents.GS_ENVIRONMENT_INTERACTION_ACTIVATED_BY_COMBATANT, new
            {
                environment_id,
                event_group,
                fed_id,
                location_x,
                location_y,
                round_instance_id

        });
        }

        /// <summary>
        /// location_x and location_y are floats copied as given; for example, a call with 3.5f and
        /// -2f lands as location_x = 3.5, location_y = -2.
        /// </summary>
        protected void TrackGsEnvironmentInteractionDamageDealtByCombatant(int environment_id, ServerEventGroup event_group, string fed_id, int hp_change, float location_x, float location_y, string opponent_fed_id, int opponent_opening_chest, string round_instance_id)
        {
            TrackServerEvent(ServerEvents.GS_ENVIRONMENT_INTERACTION_DAMAGE_DEALT_BY_COMBATANT, new
            {
                environment_id,
                event_group,
                fed_id,
                hp_change,
                location_x,
                location_y,
                opponent_fed_id,
                opponent_opening_chest,
                round_instance_id

        });
        }

        /// <summary>
        /// Matches the combatant damage payload, with spectator_energy appended after
        /// round_instance_id.
        /// </summary>
        protected void TrackGsEnvironmentInteractionDamageDealtBySpectator(int environment_id, ServerEventGroup event_group, string fed_id, int hp_change, float location_x, float location_y, string opponent_fed_id, int opponent_opening_chest, string round_instance_id, int spectator_energy)
        {
            TrackServerEvent(ServerEvents.GS_ENVIRONMENT_INTERACTION_DAMAGE_DEALT_BY_SPECTATOR, new
            {
                environment_id,
                event_group,
                fed_id,
                hp_change,
                location_x,
                location_y,
                opponent_fed_id,
                opponent_opening_chest,
                round_instance_id,
                spectator_energy

        });
        }

        /// <summary>
        /// Has the same ten fields as TrackGsEnvironmentInteractionDamageDealtBySpectator; the
        /// event constant alone marks it as a kill.
        /// </summary>
        protected void TrackGsEnvironmentInteractionKillBySpectator(int environment_id, ServerEventGroup event_group, string fed_id, int hp_change, float location_x, float location_y, string opponent_fed_id, int opponent_opening_chest, string round_instance_id, int spectator_energy)
        {
            TrackServerEvent(ServerEvents.GS_ENVIRONMENT_INTERACTION_KILL_BY_SPECTATOR, new
            {
                environment_id,
                event_group,
                fed_id,
                hp_change,
                location_x,
                location_y,
                opponent_fed_id,
                opponent_opening_chest,
                round_instance_id,
                spectator_energy

        });
        }

        /// <summary>
        /// ring_of_death_id here is an int, the same type as in TrackGsRingOfDeathKill.
        /// </summary>
        protected void TrackGsRoundStart(ServerEventGroup event_group, int ring_of_death_id, string round_instance_id)
        {
            TrackServerEvent(ServerEvents.GS_ROUND_START, new
            {
                event_group,
                ring_of_death_id,
                round_instance_id

        });
        }

        /// <summary>
        /// round_instance_id sits between first and second place in the parameter list. So
        /// TrackGsRoundEnd(g, "p1", "r7", "p2", "p3") yields first_place_fed_id = "p1",
        /// round_instance_id = "r7", second_place_fed_id = "p2", third_place_fed_id = "p3".
        /// </summary>
        protected void TrackGsRoundEnd(ServerEventGroup event_group, string first_place_fed_id, string round_instance_id, string second_place_fed_id, string third_place_fed_id)
        {
            TrackServerEvent(ServerEvents.GS_ROUND_END, new
            {
                event_group,
                first_place_fed_id,
                round_instance_id,
                second_place_fed_id,
                third_place_fed_id

        });
        }

        /// <summary>
        /// Three plain strings, sent under the names download_code, igp_code and injected_igp.
        /// </summary>
        protected void TrackServerGlotAppDetails(string download_code, string igp_code, string injected_igp)
        {
            TrackServerEvent(ServerEvents.GLOT_APP_DETAILS, new
            {
                download_code,
                igp_code,
                injected_igp

        });
        }

        /// <summary>
        /// All three fields are strings; reason is passed as free text with no length limit applied
        /// here.
        /// </summary>
        protected void TrackServerGlotErrors(string error_tracker_id, string glot_revision, string reason)
        {
            TrackServerEvent(ServerEvents.GLOT_ERRORS, new
            {
                error_tracker_id,
                glot_revision,
                reason

        });
        }

        /// <summary>
        /// store_id is typed ServerScreen, so the store is identified by a screen value.
        /// currency_spent is an int that travels with its currency_type.
        /// </summary>
        protected void TrackGsBuyItem(int currency_spent, ServerCurrency currency_type, ServerEventGroup event_group, string fed_id, ServerItemName item_name, ServerScreen store_id)
        {
            TrackServerEvent(ServerEvents.GS_BUY_ITEM, new
            {
                currency_spent,
                currency_type,
                event_group,
                fed_id,
                item_name,
                store_id

        });
        }

        #endregion
    }
}
