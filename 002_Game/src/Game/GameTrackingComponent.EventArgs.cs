/*
 * Defines the data that the game's tracking events carry. Enums with explicit numeric IDs name
 * event categories. Argument classes wrap gameplay facts such as damage, item drops, chest opens
 * and round results. TrackedSession collects per-session counters, and BuildAggregateTrackingEvent
 * flattens them into a string-keyed map. In that map each count dictionary becomes a JSON string
 * and each tile dictionary becomes a packed hex string, sent as a "battleTracking"
 * GenericTrackingEvent. LoadTimeTracker measures wall-clock time from its construction to the
 * world's next LoadedScene event and reports it once through a callback. Several argument classes
 * convert game items to ServerItemName tracking IDs in their constructors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Ixtarex.Sequences;
using Ixtarex.Util;
using Ixtarex.Engine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Concurrent;
using TORBELIX.sim;
using UserInterface.BridgeTypes;
using System.Reflection;
using DBMeta;
using DBGame;
using TORBELIX.sim.Interactables;
using Weapon = DBGame.Weapon;
using Consumable = DBGame.Consumable;
using Orb = TORBELIX.sim.Orb;

namespace Game
{
	public partial class GameTrackingComponent
	{
		#region TRACKED EVENT STRUCTURE / CONTENTS
        /// <summary>
        /// Each member carries an explicit numeric ID, so casting a member to int gives that ID,
        /// not its position. Declared order does not follow numeric order, so a new member needs
        /// its own explicit value that does not clash with an existing one.
        /// </summary>
        public enum ActionName
        {
            TIME_TO_DOWNLOAD_ADDITIONAL_DATA_DLC_SUCCESSFUL = 108588,
            TIME_TO_DOWNLOAD_ADDITIONAL_DATA_DLC_RESUMED = 108589,
            MAIN_MENU_REACH_ACTION_PHASE = 108492,
            FIRST_LAUNCH_TIME_TO_MAIN_MENU_TUTORIAL_IN_ACTION_PHASE = 108490,
            NORMAL_LAUNCH_TIME_TO_MAIN_MENU_ACTION_PHASE_TUTORIAL = 108491,
            TIME_TO_LOAD_FRIENDS_LIST_FAILED = 124906,
            TIME_TO_LOAD_FRIENDS_LIST_SUCCESSFUL = 124905
        }
        /// <summary>
        /// The values fall into two groups of unrelated size, so no code may assume the members
        /// form a contiguous range.
        /// </summary>
        public enum AdType
        {
            NATIVE_AD = 235909,
            INCENTIVIZED_VIDEO = 235910,
            BANNER = 182344,
            INTERSTITIAL = 182345,
            VIDEO = 182346
        }
        public enum AdsInteraction
        {
            START_VIEWING = 165063,
            COMPLETE_VIDEO_VIEW = 226049,
            AD_INTERRUPTED = 165064,
            FINISHED_VIEWING = 165065
        }
        /// <summary>
        /// Private to GameTrackingComponent. START_RANGE and END_RANGE bracket the session stages.
        /// TrackedSession.stage starts at START_RANGE, and BuildAggregateTrackingEvent sends the
        /// stage cast to uint as eventEnumID, so 999000 is reported for a session whose stage was
        /// never advanced.
        /// </summary>
        enum AggregateTrackingEvents
        {
            AGGREGATE_START_RANGE = 999000,
            AGGREGATE_SESSION_STARTED = 999001,
            AGGREGATE_SESSION_PLAYER_DEAD = 999002,
            AGGREGATE_SESSION_ENDED = 999003,
            AGGREGATE_END_RANGE = 999100,
        }
        public enum BanAction
        {
            BAN_LIFTED = 123832,
            BAN_PLACED = 123831
        }
        public enum CacheStatus
        {
            CACHE_REQUEST_STARTED = 222354,
            CACHE_REQUEST_FINISHED = 222355,
            CACHE_REQUEST_CONNECTION_TIMEOUT = 223078,
            CACHE_REQUEST_RECEIVED_INVALID_JSON = 223079
        }
        public enum CancelOption
        {
            CANCEL_BUY = 113045,
            CANCEL_UPGRADE = 113044
        }
        public enum ChestType
        {
            RARE_CHEST = 333921,
            EPIC_CHEST = 333922,
            GREAT_CHEST = 333919,
            COMMON_CHEST = 333920,
            GOOD_CHEST = 333918
        }
        public enum ClickType
        {
            CRM_POPUP_AUTO_CLOSED = 176673,
            INTERNAL_REDIRECTION = 52453,
            CRM_POPUP_CLOSED = 52455,
            EXTERNAL_REDIRECTION = 52454,
            CROSS_PROMO = 172309
        }
        public enum ConnectionState
        {
            FAILED = 52015,
            SUCCESSFUL = 52014
        }
        public enum Connectivity
        {
            ETHERNET_CONNECTIVITY = 152143,
            WIFI_CONNECTIVITY = 152142,
            NO_CONNECTIVITY = 152141,
            BLUETOOTH_CONNECTIVITY = 152150,
            TYPE_3G_CONNECTIVITY = 152146,
            TYPE_2G_CONNECTIVITY = 152145,
            WIMAX_CONNECTIVITY = 152144,
            UNKNOWN_CONNECTIVITY = 152148,
            MOBILE_CONNECTIVITY = 160040,
            TYPE_4G_CONNECTIVITY = 152147
        }
        public enum CoppaAction
        {
            VALIDATED = 120191,
            DISPLAYED = 120190,
            AGE_UPDATED = 120192
        }
        public enum CoppaStatus
        {
            INACTIVE_SOCIAL_INACTIVE = 119050,
            ACTIVE_SOCIAL_ACTIVE = 119049
        }
        /// <summary>
        /// YES and NO are distinct IDs, not 1 and 0, so a member must not be treated as a bool or a
        /// bit flag.
        /// </summary>
        public enum CrashDetection
        {
            YES = 100005,
            NO = 100006
        }
        /// <summary>
        /// Members are listed out of numeric order. TYPE_91 carries a prefix because a C#
        /// identifier cannot start with a digit.
        /// </summary>
        public enum CredentialType
        {
            DEV = 126308,
            FACEBOOK = 126309,
            ANDROID = 126306,
            ANONYMOUS = 126307,
            LDAP = 126319,
            KAKAO = 126318,
            GOOGLEPLAYGAMES = 287150,
            GAMECENTER = 126311,
            GAME = 126310,
            IPHONE = 126313,
            GLLIVE = 126312,
            GOOGLE = 126315,
            MSNLIVE = 126314,
            JANUS = 126317,
            GREE = 126316,
            WEIBO = 126324,
            XBOXLIVE = 126325,
            TYPE_91 = 126326,
            IDREAMSKY = 126327,
            RENREN = 126320,
            SYSTEM = 126321,
            TWITTER = 126322,
            VKONTAKTE = 126323,
            DANGLE = 126328,
            TANGO = 126329
        }
        /// <summary>
        /// SOFT_CURRENCY_4 breaks the consecutive run 121384 to 121386 used by the other soft
        /// currencies, so the numeric suffix cannot be derived from the ID.
        /// </summary>
        public enum Currency
        {
            HARD_CURRENCY = 121383,
            SOFT_CURRENCY_4 = 155242,
            SOFT_CURRENCY_3 = 121386,
            SOFT_CURRENCY_2 = 121385,
            SOFT_CURRENCY_1 = 121384
        }

        /// <summary>
        /// A mutable per-session accumulator. Every counter starts at zero and every map starts
        /// empty, so a session that records nothing still builds a complete event with zero counts,
        /// empty JSON objects and empty locations. Tutorial and combat activity are kept in
        /// separate counters and maps of the same shape.
        /// </summary>
        private class TrackedSession
		{
			public System.DateTime sessionStart { get; set; }
            public System.DateTime sessionEnd { get; set; }
            public AggregateTrackingEvents stage { get; set; } = AggregateTrackingEvents.AGGREGATE_START_RANGE;

			public string fedId { get; set; } 
			public string tutorialStage { get; set; } = "NotStarted"; // last highest tutorial room reached
			public int rank { get; set; } = 0;
			public int kills { get; set; } = 0;

			public int tutorialJumpPadUsed { get; set; } = 0; // how many jump pads did the player use
			public int tutorialJumpLadderUsed { get; set; } = 0; // how many jump ladders did the player use
			public int tutorialZipLineUsed { get; set; } = 0; // how many zip lines did the player use
			public int jumpPadUsed { get; set; } = 0; // how many jump pads did the player use
			public int jumpLadderUsed { get; set; } = 0; // how many jump ladders did the player use
			public int zipLineUsed { get; set; } = 0; // how many zip lines did the player use

			/// <summary>
			/// Values are uint counts. Keys become JSON property names in
			/// BuildAggregateTrackingEvent, so the key text appears verbatim in the event.
			/// </summary>
			public Dictionary<string, uint> weaponUsed { get; set; } = new Dictionary<string, uint>(); // weapon -> usage count
			public Dictionary<string, uint> tutorialItemPicked { get; set; } = new Dictionary<string, uint>(); // item -> pickup count
			public Dictionary<string, uint> itemPicked { get; set; } = new Dictionary<string, uint>(); // item -> pickup count
			public Dictionary<string, uint> tutorialChestOpened { get; set; } = new Dictionary<string, uint>(); // number visited in tutorial
			public Dictionary<string, uint> chestOpened { get; set; } = new Dictionary<string, uint>(); // number visited in combat
			public Dictionary<string, uint> abilityUsed { get; set; } = new Dictionary<string, uint>(); // ability -> count used
			public Dictionary<string, uint> tutorialOrbCollected { get; set; } = new Dictionary<string, uint>(); // orb type -> number collected
			public Dictionary<string, uint> orbCollected { get; set; } = new Dictionary<string, uint>(); // orb type -> number collected

			public string spawnLocation { get; set; } = String.Empty;
			public string deathLocation { get; set; } = String.Empty;

			/// <summary>
			/// When the event is built, keys are joined with no separator. The packed string can
			/// only be split back if every key has a fixed, known length.
			/// </summary>
			public Dictionary<string, uint> tutorialTileVisited { get; set; } = new Dictionary<string, uint>(); // tile -> count
			public Dictionary<string, uint> tileVisited { get; set; } = new Dictionary<string, uint>(); // tile -> count

			/// <summary>
			/// May hold any object. Its public fields and properties are read by reflection when
			/// the event is built, so adding a public member to its type adds a key to the event.
			/// </summary>
			public object characterDescription { get; set; }

			/// <summary>
			/// Builds a fresh map on each call and resets no counter, so two calls give two events
			/// with the same totals. All keys are distinct literals, so Dictionary.Add never meets
			/// a duplicate here.
			/// </summary>
			public GenericTrackingEvent BuildAggregateTrackingEvent()
			{
				Dictionary<string, object> eventMap = new Dictionary<string, object>();
				// The cast makes eventEnumID the stage's numeric ID; for example,
				// AGGREGATE_SESSION_ENDED gives 999003.
				eventMap.Add("eventEnumID", (uint)this.stage);
				eventMap.Add("sessionStart", this.sessionStart);
				eventMap.Add("sessionEnd", this.sessionEnd);

				eventMap.Add("fedID", this.fedId);
				eventMap.Add("rank", this.rank);
				eventMap.Add("kills", this.kills);

				eventMap.Add("tutorialJumpPadUsed", this.tutorialJumpPadUsed);
				eventMap.Add("tutorialJumpLadderUsed", this.tutorialJumpLadderUsed);
				eventMap.Add("tutorialZipLineUsed", this.tutorialZipLineUsed);
				eventMap.Add("tutorialStage", this.tutorialStage);

				eventMap.Add("jumpPadUsed", this.jumpPadUsed);
				eventMap.Add("jumpLadderUsed", this.jumpLadderUsed);
				eventMap.Add("zipLineUsed", this.zipLineUsed);

				eventMap.Add("spawnLocation", this.spawnLocation);
				eventMap.Add("deathLocation", this.deathLocation);

                // Parsing "{}" gives an empty JObject, so when characterDescription is null the
                // event still carries "{}" under this key.
                Newtonsoft.Json.Linq.JObject characterEncoded = Newtonsoft.Json.Linq.JObject.Parse("{}");
                if (this.characterDescription != null)
                {
                    // Every public field and then every public property of the description object
                    // is written as a string, using its ToString() value. A null member value
                    // is written as JSON null, and a field and property with the same name make
                    // JObject.Add throw on the duplicate key.
                    foreach (var myMemberInfo in this.characterDescription.GetType().GetFields())
                    {
                        characterEncoded.Add(myMemberInfo.Name, myMemberInfo.GetValue(this.characterDescription)?.ToString());
                    }
                    foreach (var myMemberInfo in this.characterDescription.GetType().GetProperties())
                    {
                        characterEncoded.Add(myMemberInfo.Name, myMemberInfo.GetValue(this.characterDescription)?.ToString());
                    }
                }
                // The object is serialized to JSON text and stored as a string. The event map
                // therefore holds nested JSON as a string value, not as a structured object.
                eventMap.Add("characterDescription", Newtonsoft.Json.JsonConvert.SerializeObject(characterEncoded));

                // Every count map follows the same pattern: copy the entries into an empty
                // JObject, then serialize it. An empty map is sent as "{}", and a map with key
                // "rifle" and count 3 is sent as the string {"rifle":3}.
                Newtonsoft.Json.Linq.JObject weaponEncoded = Newtonsoft.Json.Linq.JObject.Parse("{}");

                foreach (var kvp in this.weaponUsed)
                {
                    // JObject.Add throws if the property name is already present. Dictionary keys
                    // are unique, so each key is added once and this cannot throw.
                    weaponEncoded.Add(kvp.Key, kvp.Value);
                }
                eventMap.Add("weaponUsed", Newtonsoft.Json.JsonConvert.SerializeObject(weaponEncoded));

                Newtonsoft.Json.Linq.JObject tutorialItemEncoded = Newtonsoft.Json.Linq.JObject.Parse("{}");

                foreach (var kvp in this.tutorialItemPicked)
                {
                    tutorialItemEncoded.Add(kvp.Key, kvp.Value);
                }
                // The tutorial and combat item maps stay under separate keys, so one pickup
                // recorded in both maps would appear twice in the event.
                eventMap.Add("tutorialItemPicked", Newtonsoft.Json.JsonConvert.SerializeObject(tutorialItemEncoded));

                Newtonsoft.Json.Linq.JObject itemEncoded = Newtonsoft.Json.Linq.JObject.Parse("{}");

                foreach (var kvp in this.itemPicked)
                {
                    itemEncoded.Add(kvp.Key, kvp.Value);
                }
                eventMap.Add("itemPicked", Newtonsoft.Json.JsonConvert.SerializeObject(itemEncoded));

                Newtonsoft.Json.Linq.JObject tutorialChestEncoded = Newtonsoft.Json.Linq.JObject.Parse("{}");

                foreach (var kvp in this.tutorialChestOpened)
                {
                    tutorialChestEncoded.Add(kvp.Key, kvp.Value);
                }
                eventMap.Add("tutorialChestOpened", Newtonsoft.Json.JsonConvert.SerializeObject(tutorialChestEncoded));

                Newtonsoft.Json.Linq.JObject chestEncoded = Newtonsoft.Json.Linq.JObject.Parse("{}");

                foreach (var kvp in this.chestOpened)
                {
                    chestEncoded.Add(kvp.Key, kvp.Value);
                }
                eventMap.Add("chestOpened", Newtonsoft.Json.JsonConvert.SerializeObject(chestEncoded));

                Newtonsoft.Json.Linq.JObject abilityEncoded = Newtonsoft.Json.Linq.JObject.Parse("{}");

                foreach (var kvp in this.abilityUsed)
                {
                    abilityEncoded.Add(kvp.Key, kvp.Value);
                }
                eventMap.Add("abilityUsed", Newtonsoft.Json.JsonConvert.SerializeObject(abilityEncoded));

                Newtonsoft.Json.Linq.JObject tutorialOrbEncoded = Newtonsoft.Json.Linq.JObject.Parse("{}");

                foreach (var kvp in this.tutorialOrbCollected)
                {
                    tutorialOrbEncoded.Add(kvp.Key, kvp.Value);
                }
                eventMap.Add("tutorialOrbCollected", Newtonsoft.Json.JsonConvert.SerializeObject(tutorialOrbEncoded));

                Newtonsoft.Json.Linq.JObject orbEncoded = Newtonsoft.Json.Linq.JObject.Parse("{}");

                foreach (var kvp in this.orbCollected)
                {
                    orbEncoded.Add(kvp.Key, kvp.Value);
                }
                eventMap.Add("orbCollected", Newtonsoft.Json.JsonConvert.SerializeObject(orbEncoded));

                // A single builder serves both tile maps. It is cleared after the tutorial tiles
                // are written, so the combat tiles start from an empty builder.
                System.Text.StringBuilder sb = new StringBuilder();


                foreach (var kvp in this.tutorialTileVisited)
                {
                    // Each count is clamped to 255 and written as two lowercase hex digits. Key
                    // "B7" with 10 visits appends "B70a"; with 300 visits it appends "B7ff".
                    string number = GameMath.Min((int)kvp.Value, 255).ToString("x2");
                    sb.Append(kvp.Key + number);

                }
                // Unlike the JSON maps, the tile key is left out entirely when there are no
                // visits. Consumers must read a missing key as no tiles visited, not expect an
                // empty string.
                if (sb.Length > 0)
                {
                    eventMap.Add("tutorialTileVisited", sb.ToString());
                    sb.Clear();

                }


                // Same packing as the tutorial tiles. The builder is empty at this point, so this
                // string holds only combat entries.
                foreach (var kvp in this.tileVisited)
                {
                    string number = GameMath.Min((int)kvp.Value, 255).ToString("x2");
                    sb.Append(kvp.Key + number);
                }
                if (sb.Length > 0)
                {
                    eventMap.Add("tileVisited", sb.ToString());
                    sb.Clear();
                }

				// Every event built here is named "battleTracking" whatever the stage, so
				// eventEnumID is the only field that tells the stages apart.
				return new GenericTrackingEvent("battleTracking", eventMap);
			}
		}
        /// <summary>
        /// Pairs the collected orb with the player who collected it. Both fields are readonly and
        /// set once in the constructor.
        /// </summary>
        public class OrbCollectedEventArgs : RoutedEventArgs
        {
            public readonly Orb OrbCollected;
            public readonly Player CollectingPlayer;

            public OrbCollectedEventArgs(Orb orb, Player player) : base()
            {
                this.OrbCollected = orb;
                this.CollectingPlayer = player;
            }
        }
        /// <summary>
        /// Hit points lost are held as a float here, while WeaponShootEventArgs records damage as
        /// an int.
        /// </summary>
        public class DamageEventArgs : RoutedEventArgs
        {
            public readonly float damage;
            public readonly Player damagedPlayer;

            public DamageEventArgs(float lostHitPoints, Player player) : base()
            {
                this.damage = lostHitPoints;
                this.damagedPlayer = player;
            }
        }
        /// <summary>
        /// There is one constructor per item kind. Each passes its item through a matching
        /// converter, so itemID holds a ServerItemName tracking ID whichever kind was dropped.
        /// </summary>
        public class WeaponDroppedArgs : RoutedEventArgs
        {
            public ServerItemName itemID;
            public float positionY;
            public float positionX;
            public Player dropper;

            public WeaponDroppedArgs(Weapon id, float droppedAtX, float droppedAtY, Player droppedBy) : base()
            {
                this.positionX = droppedAtY;
                this.positionY = droppedAtX;
                this.itemID = ConvertWeaponItemToTrackingID(id);
                this.dropper = droppedBy;
            }
            public WeaponDroppedArgs(EquipmentItem id, float droppedAtX, float droppedAtY, Player droppedBy) : base()
            {
                this.positionX = droppedAtY;
                this.positionY = droppedAtX;
                this.itemID = ConvertEquipmentItemToTrackingID(id);
                this.dropper = droppedBy;
            }
            public WeaponDroppedArgs(Consumable id, float droppedAtX, float droppedAtY, Player droppedBy) : base()
            {
                this.positionX = droppedAtY;
                this.positionY = droppedAtX;
                this.itemID = ConvertConsumableItemToTrackingID(id);
                this.dropper = droppedBy;
            }
        }
        /// <summary>
        /// gearId keeps the raw Weapon.ID, not a converted tracking ID. Unlike the two player
        /// fields, gearId, damageDone and wasFatal are not readonly and can change after
        /// construction.
        /// </summary>
        public class WeaponShootEventArgs : RoutedEventArgs
        {
            public readonly Player shootingPlayer;
            public readonly Player shotPlayer;
            public DBGame.Weapon.ID gearId;
            public int damageDone;
            public bool wasFatal;

            public WeaponShootEventArgs(Player playerShooting, Player playerShot, Weapon.ID weaponUsed, int damage, bool killedPlayer) : base()
            {
                this.shootingPlayer = playerShooting;
                this.shotPlayer = playerShot;
                this.gearId = weaponUsed;
                this.damageDone = damage;
                this.wasFatal = killedPlayer;

            }
        }
        /// <summary>
        /// Records a spectator's identity together with influence and energy values as given. The
        /// constructor checks no ranges.
        /// </summary>
        public class RoundEntrySpectatorEventArgs : RoutedEventArgs
        {
            public string fedID;
            public int spectatorInfluence;
            public int spectatorEnergy;

            public RoundEntrySpectatorEventArgs(string _fedID, int _spectatorInfluence, int _spectatorEnergy) : base()
            {
                this.fedID = _fedID;
                this.spectatorInfluence = _spectatorInfluence;
                this.spectatorEnergy = _spectatorEnergy;
            }
        }
        /// <summary>
        /// Records a combatant's identity, its position as a Vector2 and its level, stored
        /// unchanged.
        /// </summary>
        public class RoundEntryCombatantEventArgs : RoutedEventArgs
        {
            public string fedID;
            public Vector2 location;
            public int playerLevel;

            public RoundEntryCombatantEventArgs(string _fedID, Vector2 _location, int _playerLevel) : base()
            {
                this.fedID = _fedID;
                this.location = _location;
                this.playerLevel = _playerLevel;
            }
        }
        /// <summary>
        /// The location string is stored as passed; nothing here checks or normalises it.
        /// </summary>
        public class WritePerformanceJsonArgs : RoutedEventArgs
        {
            public string location;

            public WritePerformanceJsonArgs(string _location) : base()
            {
                this.location = _location;
            }
        }
        /// <summary>
        /// Both fields are readonly, so the player and chest references are fixed for the life of
        /// the arguments object.
        /// </summary>
        public class ChestOpenCombatEventArgs : RoutedEventArgs
        {
            public readonly Player openingPlayer;
            public readonly SimpleChestComponent openedChest;

            public ChestOpenCombatEventArgs(Player player, SimpleChestComponent chest) : base()
            {
                this.openingPlayer = player;
                this.openedChest = chest;

            }
        }
        /// <summary>
        /// positionInAliveList is stored as given; the constructor does no range check on it.
        /// </summary>
        public class PlayerDeathArgs : RoutedEventArgs
        {
            public Player player;
            public int positionInAliveList;

            public PlayerDeathArgs(Player _player, int _positionInAliveList) : base()
            {
                this.player = _player;
                this.positionInAliveList = _positionInAliveList;
            }
        }
		/// <summary>
		/// min starts at float.MaxValue, so any finite first sample is no higher than it, while max
		/// starts at 0. total stays null until something assigns it, which separates "never
		/// totalled" from a total of zero.
		/// </summary>
		private class PerformanceStats
		{
			public float max = 0f;
			public float avg = 0f;
			public float min = float.MaxValue;
			public float recent = 0f;
			public int valuesAdded = 0;
			public string units;
			public float? total = null;
		}
		/// <summary>
		/// The constructor starts the clock and subscribes to LoadedScene. The event subscription
		/// holds a reference to this tracker until the event fires, so the tracker needs no other
		/// owner to stay alive.
		/// </summary>
		private class LoadTimeTracker
		{
			public delegate void Loaded(long millisecondsElapsed);

			private DateTime beginLoadTime;
			private Loaded callback;

			public LoadTimeTracker(World world, Loaded loaded)
			{
				beginLoadTime = DateTime.Now;
				callback = loaded;
				world.LoadedScene += OnLoadedEvent;
			}

			/// <summary>
			/// Unsubscribes before invoking the callback, so later scene loads on the same world do
			/// not report again. The sender must be a World, or the cast throws.
			/// </summary>
			public void OnLoadedEvent(object sender, EventArgs e)
			{
				World world = (World)sender;
				world.LoadedScene -= OnLoadedEvent;
				// Dividing elapsed ticks by TicksPerMillisecond truncates to whole milliseconds;
				// for example, 25,000 ticks give 2 ms. DateTime.Now is local wall-clock time, so a
				// change to the system clock during loading shifts the result.
				callback((DateTime.Now - this.beginLoadTime).Ticks / System.TimeSpan.TicksPerMillisecond);
			}
		};
		/// <summary>
		/// The three lists are stored by reference, so changes the caller makes to them later are
		/// visible through this object.
		/// </summary>
		public class RoundResults : RoutedEventArgs
		{
			public string playerId;
			public List<MatchResult> results;
			public int localPlayerRank;
			public List<MatchReward> combatRewards;
			public List<MatchReward> sponsorRewards;

			public RoundResults(string _playerId, List<MatchResult> _results, int _localPlayerRank, List<MatchReward> _combatRewards, List<MatchReward> _sponsorRewards)
				: base()
			{
				this.playerId = _playerId;
				this.results = _results;
				this.localPlayerRank = _localPlayerRank;
				this.combatRewards = _combatRewards;
				this.sponsorRewards = _sponsorRewards;
			}
		}
		/// <summary>
		/// Holds the currency amount granted by a reward chest and the ID of the player who opened
		/// it.
		/// </summary>
		public class RewardChestCurrencyOpenedArgs : RoutedEventArgs
		{
			public int ServerCurrencyEarnt;
			public string playerID;

		
			public RewardChestCurrencyOpenedArgs(string key,int ServerCurrency, string openedBy) :base()
			{
				this.ServerCurrencyEarnt = ServerCurrency;
				this.playerID = openedBy;

			}
		}
		/// <summary>
		/// quantity is stored beside the gear item as given, so a single event can describe several
		/// copies of the same item.
		/// </summary>
		public class RewardChestItemsOpenedArgs : RoutedEventArgs
		{
			public string playerID;
			public GearItem gearItem;
			public int quantity;

			public RewardChestItemsOpenedArgs(GearItem _gearItem, string openedBy, int _quantity) : base()
			{
				this.playerID = openedBy;
				this.gearItem = _gearItem;
				this.quantity = _quantity;

			}
		}
		/// <summary>
		/// The amount, currency type and time skipped are stored as given; the constructor converts
		/// no units.
		/// </summary>
		public class RewardChestSkippedArgs : RoutedEventArgs
		{
			public int ServerCurrency_spent;
			public ServerCurrency ServerCurrency_type;
			public string fed_id;
			public int time_skipped;

			public RewardChestSkippedArgs(int spent, ServerCurrency ServerCurrencyUsed, string fed, int timeSkipped) : base()
			{
				this.ServerCurrency_spent = spent;
				this.ServerCurrency_type = ServerCurrencyUsed;
				this.fed_id = fed;
				this.time_skipped = timeSkipped;
			}
		}
		/// <summary>
		/// Position arrives as separate X and Y floats here, whereas SpectatorActionDamageDoneArgs
		/// takes a Vector2.
		/// </summary>
		public class SpectatorItemUsedArgs : RoutedEventArgs
		{
			public string fed_id;
			public float location_x;
			public float location_y;
			public SponsorItem spectator_action;
			public int spectator_energy;

			public SpectatorItemUsedArgs(string fed, float positionX, float positionY, SponsorItem spectatorAction, int spectatorEnergy)
				:base()
				{
					this.fed_id = fed;
					this.location_x = positionX;
                    this.location_y = positionY;
                    this.spectator_energy = spectatorEnergy;
					this.spectator_action = spectatorAction;
				}
		}
		/// <summary>
		/// One constructor takes the action as a SponsorItem and converts it with
		/// ConvertSponsorItemToTrackingID. The other takes an already converted ServerItemName.
		/// Both store wasOpeningChest as an int, so true becomes 1 and false becomes 0.
		/// </summary>
		public class SpectatorActionDamageDoneArgs: RoutedEventArgs
		{
			public string spectatorGameplayID;
			public int damageDone;
			public Vector2 location;
			public ServerItemName spectatorAction;
			public bool wasFatal;
			public int wasOpeningChest;

            public SpectatorActionDamageDoneArgs(string _spectatorGameplayId, int _damageDone, Vector2 _location, SponsorItem _spectatorAction, bool _wasFatal, bool _wasOpeningChest)
				:base()
				{
					this.spectatorGameplayID = _spectatorGameplayId;
					this.damageDone = _damageDone;
					this.location = _location;
					this.spectatorAction = GameTrackingComponent.ConvertSponsorItemToTrackingID(_spectatorAction);
					this.wasFatal = _wasFatal;
					this.wasOpeningChest = _wasOpeningChest ? 1 : 0;
				}
            public SpectatorActionDamageDoneArgs(string _spectatorGameplayId, int _damageDone, Vector2 _location, ServerItemName itemName, bool _wasFatal, bool _wasOpeningChest)
                :base()
                {
                    this.spectatorGameplayID = _spectatorGameplayId;
                    this.damageDone = _damageDone;
                    this.location = _location;
                    this.spectatorAction = itemName;
                    this.wasFatal = _wasFatal;
                    this.wasOpeningChest = _wasOpeningChest ? 1 : 0;
                }
		}
		/// <summary>
		/// Links the combatant being followed to the spectator's gameplay ID.
		/// </summary>
		public class GhostFollowedPlayerArgs : RoutedEventArgs
		{
			public Player combatant;
			public string spectatorGameplayID;

			public GhostFollowedPlayerArgs(Player _combatant, string _spectatorGameplayID) : base()
			{
				this.combatant = _combatant;
				this.spectatorGameplayID = _spectatorGameplayID;
			}
		} // end GhostFollowedPlayerArgs
		/// <summary>
		/// Damage from this source is an int, like WeaponShootEventArgs and unlike DamageEventArgs.
		/// </summary>
		public class RingOfDeathDamageArgs : RoutedEventArgs
		{
			public Player player;
			public int damage;

			public RingOfDeathDamageArgs(Player _player, int _damage) : base()
			{
				this.player = _player;
				this.damage = _damage;
			}
		} // end RingOfDeathDamageArgs
		/// <summary>
		/// Carries no data; raising this event type is itself the signal.
		/// </summary>
		public class HealthPackUsedArgs : RoutedEventArgs
		{

			public HealthPackUsedArgs() : base()
			{

			}
		} // end HealthPackUsedArgs
		/// <summary>
		/// Carries no data; raising this event type is itself the signal.
		/// </summary>
		public class ItemUsedArgs : RoutedEventArgs
		{
           
            public ItemUsedArgs() : base()
			{

			}
		} // end ItemUsedArgs
		/// <summary>
		/// The constructor sets only fedID. receiveSource and receiveChestType keep their default
		/// values until the caller assigns them, and default(ChestType) is 0, which matches no
		/// declared member.
		/// </summary>
		public class ReceiveChestArgs : RoutedEventArgs
		{
			public IncomeSource receiveSource;
			public ChestType receiveChestType;
			public string fedID;

			public ReceiveChestArgs(string _fedID) : base()
			{
				this.fedID = _fedID;
			}
		} // end ReceiveChestArgs
		/// <summary>
		/// cardData is nullable, so the event can be raised without card details. Readers must
		/// check HasValue before using it.
		/// </summary>
		public class UpgradedItemArgs : RoutedEventArgs
		{
			public Nullable<CardData> cardData;
			public string fedID;

			public UpgradedItemArgs(Nullable<CardData> _cardData, string _fedID) : base()
			{
				this.fedID = _fedID;
				this.cardData = _cardData;
			}
		} // end UpgradedItemArgs
		/// <summary>
		/// Carries only the player's fedID; the event type itself says what kind of progression
		/// happened.
		/// </summary>
		public class ProgressionArgs : RoutedEventArgs
		{
			public string fedID;

			public ProgressionArgs(string _fedID) : base()
			{
				this.fedID = _fedID;
			}

		}
		#endregion // end TRACKED EVENT STRUCTURE / CONTENTS
	};   // class GameTrackingComponent
}         // namespace Game
