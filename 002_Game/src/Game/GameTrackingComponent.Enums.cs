/*
 * Declares the codes GameTrackingComponent works with, as enums nested in the partial class, so
 * they are written GameTrackingComponent.ItemName.GRENADE and the like. The inherited TrackEvent
 * sends an Enum id as id.ToString(), so providers receive the member's name. TrackServerEvent
 * takes a uint, so a ServerEvents member must be cast: (uint)ServerEvents.GS_ROUND_START passes
 * 326188. Many enums have a Server-prefixed twin, and most twins match name for name and value for
 * value, sometimes in another order. Renaming a member changes what TrackEvent sends, and
 * renumbering one changes what a cast sends.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper;

namespace Game
{
	public partial class GameTrackingComponent : Ixtarex.Engine.TrackingComponent, IFastAccess
	{
		#region Enums
		/// <summary>
		/// Its only member is 0, which is the default of any dimension field, so an unset value
		/// still has a name. Any other number cast to dimension is undefined, and ToString returns
		/// its digits: (dimension)5 gives "5".
		/// </summary>
		public enum dimension
		{
			ThisEnumExistsSoThatUndefinedDimensionsDontBreakTheGame = 0
		}

		/// <summary>
		/// No member here is 0, so a default IapAction, as in an unassigned field, is undefined and
		/// ToString gives "0". The same holds for every enum below.
		/// </summary>
		public enum IapAction
		{
			SUBSCRIBE = 240959,
			RESTORE = 124736,
			REDEEM = 243271,
			RENEW_SUBSCRIPTION = 247246,
			NEW_PURCHASE = 124735
		}

		/// <summary>
		/// Members are declared in no numeric order. Enum.GetValues and Enum.GetNames return them
		/// sorted by value, so LOTTERYGACHA_TIER_01_PAY_TO_START (132165) comes first and
		/// SCI_FI_GOGGLES (333940) last. ServerItemName holds the same 24 name-value pairs.
		/// </summary>
		public enum ItemName
		{
			BUNDLE = 168705,
			GRENADE = 333937,
			ROCKETBOOTS = 333929,
			EXECUTOR_RIFLE = 333936,
			SCRAP_RIFLE = 333931,
			HEALTH_PACK = 333930,
			DIFFRACTION_CANNON = 333933,
			RATTLER = 333932,
			ROCKET_CASTER = 333935,
			SLUG_THROWER = 333934,
			LOTTERYGACHA_TIER_03_PAY_TO_CONTINUE = 132170,
			SCI_FI_GOGGLES = 333940,
			SMILEY_FACE = 333928,
			TIME_BOMB = 333938,
			SOFT_CURRENCY_1_RESET = 234582,
			PROFILE_RESET = 234580,
			HARD_CURRENCY_RESET = 234581,
			LOTTERYGACHA_TIER_03_PAY_TO_START = 132169,
			LOTTERYGACHA_TIER_02_PAY_TO_CONTINUE = 132168,
			LOTTERYGACHA_TIER_02_PAY_TO_START = 132167,
			LOTTERYGACHA_TIER_01_PAY_TO_CONTINUE = 132166,
			LOTTERYGACHA_TIER_01_PAY_TO_START = 132165,
			RABBIT_EAR_MASK = 333939,
			AGE_RESET = 169868
		}

		/// <summary>
		/// Its values 326986 to 326988 follow on from GearType's 326983 to 326985. Because no value
		/// is shared, casting one of these enums to the other gives an undefined member.
		/// </summary>
		public enum ItemType
		{
			COSMETIC_ITEM = 326986,
			EMOTE = 326987,
			INTERACTION = 326988
		}

		/// <summary>
		/// Matches ServerEventGroup exactly, so a cast by value between them keeps the name:
		/// (ServerEventGroup)EventGroup.BUY is ServerEventGroup.BUY, 326223.
		/// </summary>
		public enum EventGroup
		{
			COMBAT = 326222,
			RECEIVE = 326229,
			PROGRESSION = 326228,
			BUY = 326223,
			UPGRADE = 326224,
			TIME_LIMITED_EVENT = 326225,
			CURRENCY_EARNED = 326226,
			ADVERTISING = 326227
		}

		/// <summary>
		/// Twin of ServerGearId. The weapon names also appear in ItemName but with other values:
		/// GRENADE is 326236 here and 333937 there. No GearId value exists in ItemName, so a cast
		/// by value gives an undefined ItemName.
		/// </summary>
		public enum GearId
		{
			SLUG_THROWER = 326233,
			DIFFRACTION_CANNON = 326232,
			EXECUTOR_RIFLE = 326235,
			SCRAP_RIFLE = 326230,
			RATTLER = 326231,
			GRENADE = 326236,
			ROCKET_CASTER = 326234
		}

		public enum GearType
		{
			WEAPON = 326983,
			TOOL = 326984,
			CONSUMABLE = 326985
		}

		public enum IgnoreCacheReason
		{
			NO_IDS_IN_CACHE = 225669,
			NO_REASON = 225668,
			NO_CACHE_MATCH = 225670
		}

		/// <summary>
		/// Its single member is also the only value ServerIncomeCriteria defines, and any other
		/// number is undefined in both.
		/// </summary>
		public enum IncomeCriteria
		{
			DUMMY_INCOME_CRITERIA = 319648
		}

		/// <summary>
		/// Differs from ServerIncomeSource only by its last two members.
		/// </summary>
		public enum IncomeSource
		{
			LEADERBOARD_REWARD_RECEIVED = 205677,
			AD_REWARD = 230492,
			BATTLE = 333925,
			TROPHY_UNLOCKED = 205680,
			STORE = 333924,
			FREE_CASH = 205682,
			CONNECT_TO_SOCIAL_NETWORK = 230493,
			IAP_SUBSCRIPTION = 233656,
			CHEST = 333923,
			DAILY_REWARD = 205675,
			QUEST_COMPLETED = 205679,
			LOTTERY_GACHA = 205678,
			ACHIEVEMENT = 205681,
			IGP_REWARD = 205676,
			CRM_REWARD = 230188,
			IAP_BUNDLE = 210631,
			REWARD_FROM_SURVEY = 255073,
			/// <summary>
			/// With no initializer, this takes the previous value plus one, 255074, and FREE_REWARD
			/// takes 255075. Neither exists in ServerIncomeSource, so casting either one to it
			/// gives an undefined value.
			/// </summary>
			CRM_AD_REWARD,
			FREE_REWARD
		}

		public enum InstallerErrorType
		{
			PRE_DOWNLOAD = 266538,
			DURING_DOWNLOAD = 266539
		}

		/// <summary>
		/// Values are not in declaration order, and SUCCESS (121025) is the lowest. Comparing
		/// members with &lt; or &gt; therefore follows the numbers, not the listing.
		/// </summary>
		public enum InteractionResult
		{
			FAILURE = 121026,
			SAVE_RESTORE_REJECTED = 121283,
			BLOCKED = 121027,
			SAVE_RESTORE_ACCEPTED = 121282,
			SUCCESS = 121025
		}

		public enum InteractionType
		{
			EXIT = 303612,
			PAUSE = 303611,
			RESUME = 303610
		}

		/// <summary>
		/// Identical to ServerInventoryTrigger, member for member and in the same order.
		/// </summary>
		public enum InventoryTrigger
		{
			RESET_GAME = 283491,
			CONNECT_TO_SNS = 223739,
			CC_SAVE_RESTORE = 253242,
			CC_MESSAGE = 193997,
			FRESH_INSTALL = 193996,
			PROFILE_CHANGE = 193995,
			GAME_LAUNCH = 193994
		}

		/// <summary>
		/// Same six name-value pairs as ServerLaunchType, listed in another order. RESUME here is
		/// 100004, while InteractionType.RESUME is 303610, so the two are not interchangeable by
		/// cast.
		/// </summary>
		public enum LaunchType
		{
			FIRST_LAUNCH = 100002,
			LAUNCH_FROM_PN = 100007,
			LAUNCH_AFTER_DEVICE_RESTART = 106370,
			RESUME = 100004,
			LAUNCH = 100003,
			RESUME_FROM_PN = 100008
		}

		public enum LimitAdTracking
		{
			AD_TRACKING_PROCESSING = 234360,
			AD_TRACKING_ALLOWED = 234359,
			AD_TRACKING_DISABLED = 234361
		}

		public enum MercuryAction
		{
			REQUEST_SENT = 221909,
			RECEIVED_ERROR = 221911,
			RECEIVED_REWARD = 221910
		}

		public enum PnType
		{
			LOCAL_NOTIFICATION = 264306,
			URL_INTERACTION = 264307,
			ONLINE_NOTIFICATION = 264305
		}

		/// <summary>
		/// LOCAL_NOTIFICATION here is 255052, while PnType's member of the same name is 264306. The
		/// names match, but a cast by value does not.
		/// </summary>
		public enum NotificationType
		{
			LOCAL_NOTIFICATION = 255052,
			PUSH_NOTIFICATION = 255053
		}

		public enum OrbType
		{
			HEALTH_ORB = 332217,
			DAMAGE_ORB = 332218
		}

		public enum PeriphConnSt
		{
			PERIPHERAL_DISCONNECTED = 120427,
			PERIPHERAL_CONNECTED = 120426
		}

		public enum PeriphType
		{
			CONTROLLER = 120425,
			SCREEN_EXTENSION = 120424
		}

		/// <summary>
		/// UNLOCK_ACHIVEMENT is spelled as it stands. TrackEvent sends member names, so changing a
		/// spelling changes the name providers receive.
		/// </summary>
		public enum PointcutName
		{
			ENTER_SECTION = 194334,
			START_MISSION = 194345,
			LEVEL_UP = 194338,
			UNLOCK_ACHIVEMENT = 194348,
			ACQUIRE = 194340,
			RESOURCE_EMPTY = 194342,
			UNLOCK_MISSION = 194347,
			LAUNCH = 194336,
			CLOSE_POPUP = 194349,
			SKIP_MISSION = 194346,
			USE = 194339,
			PURCHASE = 194337,
			ABORT_MISSION = 194344,
			FINISH_MISSION = 194343,
			EXIT_SECTION = 194335,
			NOT_ENOUGH_RESOURCES = 194341,
			PAUSE = 194333
		}

		public enum PopupAction
		{
			DISPLAYED_AND_PATH_SELECTED = 52233,
			DISPLAYED_AND_CLOSED = 52232,
			DISPLAYED = 52234
		}

		public enum PopupType
		{
			DYNAMIC_PRICING_INGAME_POPUP = 194328,
			ANIMATED_INGAME_ICON = 194329,
			STATIC_XPROMO = 176683,
			INGAME_POPUP = 176682,
			ANIMATED_XPROMO = 176684
		}

		/// <summary>
		/// Shares only its first member, with the same value, with ServerProvider, and the other
		/// values do not overlap. A cast between the two by value is therefore undefined for every
		/// member but that one.
		/// </summary>
		public enum Provider
		{
			ADCOLONY = 106799,
			AD_MOB = 235905,
			FACEBOOK = 235913,
			VUNGLE = 257491,
			MOPUB = 265215,
			IRONSOURCE = 309778,
			UNITY = 255060
		}

		public enum QuestAction
		{
			QUEST_COMPLETED = 109575,
			QUEST_ACTIVATED = 109573
		}

		public enum ResultParam
		{
			CONNECTION_LOST = 111517,
			RESTART_LEVEL = 111520,
			RESTART_CHECKPOINT = 111519,
			BACK_TO_MAIN_MENU_YES = 111516,
			OS_INTERRUPT = 111518
		}

		/// <summary>
		/// WIN, LOSE and INTERRUPT run from 111513 to 111515, just below ResultParam's 111516 to
		/// 111520, so the two enums share no value.
		/// </summary>
		public enum Result
		{
			LOSE = 111514,
			INTERRUPT = 111515,
			WIN = 111513
		}

		/// <summary>
		/// Identical to ServerScreen in names, values and order.
		/// </summary>
		public enum Screen
		{
			BATTLE_STORE = 332238,
			IAP_STORE = 111829,
			LEADERBOARDS = 121721,
			APPLE_STORE = 303605,
			TIME_LIMITED_EVENT = 123358,
			PUSH_NOTIFICATION = 111826,
			QUEST = 111827,
			NOT_ENOUGH_RESOURCES = 111830,
			SHOP = 123359,
			WELCOME_SCREEN = 111828,
			SPONSOR_STORE = 332239
		}

		public enum ShareLocation
		{
			ACHIEVEMENT_UNLOCKED = 116140,
			TYPE_1ST_SCORE_POSTED = 116141,
			UPDATE_OF_THE_SCORE_POSTED = 116142
		}

		public enum ShareType
		{
			AUTOMATIC_VIA_OPENGRAPH_GAME_CIRCLE_GAME_CENTER_ETC = 104712,
			MANUAL_USER_SELECTS_SHARE = 104711
		}

		/// <summary>
		/// Has one member more than ServerSocialNetwork, the last one, 280603; C# allows the
		/// trailing comma after it. All other members match ServerSocialNetwork by name and value.
		/// </summary>
		public enum SocialNetwork
		{
			GOOGLE_PLAY_GAMES = 275999,
			KAKAO = 109935,
			REN_REN = 52012,
			VK = 128473,
			TWITTER = 52013,
			LINE = 121618,
			TANGO = 119166,
			SINA_WEIBO = 52011,
			FRIEND_CODE = 56628,
			FACEBOOK = 52009,
			MSN = 185980,
			GAME_CIRCLE = 113420,
			E_MAIL = 43319,
			GAME_CENTER = 52010,
			SMS = 53996,
			XBOX_LIVE = 52289,
			WECHAT = 167610,
			IXTAREX_LIVE = 52008,
			GOOGLE = 115493,
			STEAM = 280603,
		}

		public enum SpectatorActionId
		{
			DROP_TIME_BOMB = 333285,
			DROP_HEALTH_PACK = 333284
		}

		/// <summary>
		/// SPEED_UP (117677) and CLEAR (128327) lie outside the 111547 to 111550 run of the other
		/// four members.
		/// </summary>
		public enum SpendAction
		{
			CLEAR = 128327,
			SKIP = 111550,
			BUY = 111547,
			UPGRADE = 111548,
			REPAIR = 111549,
			SPEED_UP = 117677
		}

		public enum TimeDirection
		{
			TIME_MOVED_BACKWARDS = 130358,
			TIME_IS_RELIABLE = 130360,
			TIME_MOVED_FORWARDS = 130359
		}

		public enum InterruptReason
		{
			AD_PAUSED = 165088,
			AD_CLOSED = 165089,
			CLICK_ON_LINK = 165090
		}

		public enum RateOptions
		{
			YES_REDIRECTED_TO_SHOP = 117640,
			NO_POPUP_CLOSED = 117641,
			LATER = 117642
		}

		public enum Timing
		{
			AFTER_WATCHING_VIDEO_AD = 209298,
			BEFORE_WATCHING_VIDEO_AD = 209297
		}

		/// <summary>
		/// Same name-value pairs and order as ServerTleActions.
		/// </summary>
		public enum TleActions
		{
			REACHED = 165996,
			JOIN_TLE_MANUALLY = 165995,
			CLAIMED = 165997,
			JOIN_TLE_AUTOMATICALLY = 166044,
			DO_A_TLE_ACTION_PER_DAY_PER_TLE = 159420,
			DOWNLOAD_TLE_CONFIGURATION = 159049
		}

		/// <summary>
		/// Same name-value pairs and order as ServerTransportType.
		/// </summary>
		public enum TransportType
		{
			MPNS = 166049,
			WNS = 166048,
			GCM = 166050,
			ADM = 166051,
			APNS = 166047,
			C2DM = 166046,
			UNKNOWN_TRANSPORT_TYPE = 166067
		}

		public enum DisplayReason
		{
			AD_NOT_DISPLAY_REASON_CANCELLED = 212346,
			AD_NOT_DISPLAY_NO_INTERNET = 207942,
			ERR_AD_WAS_HIDDEN = 207954,
			AD_NOT_DISPLAY_REASON_NO_AD_AVAILABLE = 207944,
			ERR_UNSPECIFIED = 207956,
			ERR_AD_ALREADY_DISPLAYED = 207955,
			AD_NOT_DISPLAY_REASON_NETWORK_ERROR = 207943,
			AD_NOT_DISPLAY_REASON_INVALID_FORMAT_SERVER = 209321
		}

		public enum DlcType
		{
			ADDITIONAL_INSTALL_MANDATORY_DLC = 116499,
			FIRST_TIME_INSTALL = 116498
		}

		public enum DldResult
		{
			ASSET_DOWNLOAD_CANCELED = 223073,
			ASSET_DOWNLOAD_FILE_TIMEOUT = 223082,
			ASSET_DOWNLOAD_RECEIVED_INVALID_JSON = 223081,
			ASSET_DOWNLOAD_LIST_TIMEOUT = 223080,
			ASSET_DOWNLOAD_DISK_FULL = 224662,
			ASSET_DOWNLOAD_FINISHED = 222357
		}

		public enum Entity
		{
			SERVER = 332220,
			CLIENT = 332219
		}

		public enum ErrorType
		{
			LOAD_TOO_FREQUENT = 233458,
			WHEEL_TIMEOUT = 234512,
			POINTCUT_IDENTIFIER_EMPTY = 235907,
			PLACEMENTID_EMPTY = 234353,
			NO_FACEBOOK_AD_AVAILABLE = 233456,
			ERROR_CODE = 234796,
			NO_AD_AVAILABLE = 234794,
			MISSING_PROPERTIES = 233461,
			NO_FILL = 234991,
			UNKNOWN_ERROR = 234511,
			NETWORK_ERROR = 233457,
			INTERNAL_ERROR = 233460,
			SERVER_ERROR = 233459,
			INVALID_REQUEST = 234990
		}

		public enum ServerAdsInteraction
		{
			START_VIEWING = 165063,
			AD_INTERRUPTED = 165064,
			FINISHED_VIEWING = 165065
		}

		public enum ServerCrashDetection
		{
			YES = 100005,
			NO = 100006
		}

		public enum ServerConnectivity
		{
			ETHERNET_CONNECTIVITY = 152143,
			OFFLINE_MODE = 100067,
			NO_CONNECTIVITY = 152141,
			UNKNOWN_CONNECTIVITY = 152148,
			BLUETOOTH_CONNECTIVITY = 152150,
			TYPE_3G_CONNECTIVITY = 152146,
			TYPE_2G_CONNECTIVITY = 152145,
			WIFI_CONNECTIVITY = 152142,
			ONLINE_MODE = 100068,
			WIMAX_CONNECTIVITY = 152144,
			MOBILE_CONNECTIVITY = 160040,
			TYPE_4G_CONNECTIVITY = 152147
		}

		/// <summary>
		/// Cast to uint, a member is the id TrackServerEvent records: (uint)GS_WEAPON_FIRED is
		/// 326196. Two ids equal TrackingEvents members with other names. GAIA_CLICKS_ON_CRM_POPUP
		/// and POP_UP_LIB_CLICKS_ON_CRM_POPUP are both 51854, and GAIA_DISPLAY_CRM_POPUP and
		/// POP_UP_LIB_DISPLAY_CRM_POPUP are both 51853. The number alone therefore does not tell
		/// which name was meant.
		/// </summary>
		public enum ServerEvents
		{
			GS_BUY_SKIP_CHEST_TIMER = 326937,
			GS_BUY_CHEST = 326936,
			GS_BUY_MISSING_SOFT_CURRENCY = 326935,
			GS_BUY_SOFT_CURRENCY = 326934,
			GLOT_USER_S_DEVICE = 51905,
			GLADS_VIEW_ADS = 165062,
			GS_CURRENCY_EARNED_INCENTIVISED_AD = 326968,
			GS_CHEST_OPENED = 326221,
			GS_SPECTATOR_ACTIONS_EQUIPPED = 326220,
			GS_TIME_LIMITED_EVENT = 326979,
			GS_CURRENCY_EARNED_ACHIEVEMENT = 326969,
			GAME_OPTIONS_PROFILE_SLIDER_UPDATE = 119455,
			GAME_OPTIONS_FPS_REPORT = 119456,
			GS_CURRENCY_EARNED_QUEST = 326974,
			GS_CURRENCY_EARNED_SPECTATING = 326973,
			GS_QUEST = 326975,
			GS_CURRENCY_EARNED_BATTLE = 326971,
			GAME_OPTIONS_DEVICE_SPECS = 119453,
			GS_CURRENCY_EARNED_PURCHASED_CHEST = 332235,
			GS_SPECTATOR_ROUND_ENTRY = 326208,
			GS_BUY_STORE_REFRESH = 326938,
			GS_CURRENCY_EARNED_RECEIVED_CHEST = 332236,
			GS_WEAPON_KILL = 326200,
			GS_ABILITY_KILL = 336270,
			GS_UPGRADE_ITEM = 336272,
			GS_RING_OF_DEATH_DAMAGE_DEALT = 333926,
			GS_CURRENCY_EARNED_TIME_LIMITED_EVENT = 326970,
			GS_MOVE_INPUT = 326191,
			GS_COMBATANT_ROUND_ENTRY = 326190,
			GS_UPGRADE_ORB_FOUND = 326193,
			GS_COMBATANT_DEATH = 326192,
			GS_GEAR_DROPPED = 326195,
			GS_GEAR_AQUIRED = 326194,
			GS_WEAPON_DAMAGE_DEALT = 326197,
			GS_WEAPON_FIRED = 326196,
			GS_SPECTATOR_FOLLOWS_COMBATANT = 326209,
			GLOT_INSTALL_FROM_IAD = 169656,
			GS_RECEIVE_ITEM = 326978,
			GS_CURRENCY_EARNED_IAP = 327973,
			GLOT_REINSTALL_EVENT = 51933,
			GS_RING_OF_DEATH_KILL = 333927,
			GLOT_INSTALL_REFERRAL = 51936,
			GAIA_PN_TRACKING = 51935,
			IAPV2_INSTALL_RECEIPT = 51934,
			GS_CURRENCY_EARNED_PURCHASE = 326967,
			GAIA_CLICKS_ON_CRM_POPUP = 51854,
			GAIA_GET_CRM_REWARD = 51855,
			GLOT_LAUNCH_RESUME = 51856,
			GAIA_CRM_CONFIG_DOWNLOADED = 51852,
			GAIA_DISPLAY_CRM_POPUP = 51853,
			GS_RECEIVE_CHEST = 339235,
			GS_ENVIRONMENT_INTERACTION_KILL_BY_COMBATANT = 326218,
			GS_GEAR_EQUIPPED = 326219,
			GLOT_USER_S_IDENTIFIERS_CHANGED = 165409,
			GS_ABILITY_ACTIVATED = 336268,
			GS_ABILITY_DAMAGE_DEALT = 336269,
			GS_SPECTATOR_ACTION_KILL = 326212,
			GS_ENVIRONMENT_INTERACTION_ACTIVATED_BY_SPECTATOR = 326213,
			GS_SPECTATOR_ACTION_PERFORMED = 326210,
			GS_SPECTATOR_ACTION_DAMAGE_DEALT = 326211,
			GS_ENVIRONMENT_INTERACTION_ACTIVATED_BY_COMBATANT = 326216,
			GS_ENVIRONMENT_INTERACTION_DAMAGE_DEALT_BY_COMBATANT = 326217,
			GS_ENVIRONMENT_INTERACTION_DAMAGE_DEALT_BY_SPECTATOR = 326214,
			GS_ENVIRONMENT_INTERACTION_KILL_BY_SPECTATOR = 326215,
			GS_ROUND_START = 326188,
			GS_ROUND_END = 326189,
			GLOT_APP_DETAILS = 51922,
			GS_BUY_ITEM = 333957,
			GLOT_ERRORS = 51885
		}

		public enum ServerInventoryTrigger
		{
			RESET_GAME = 283491,
			CONNECT_TO_SNS = 223739,
			CC_SAVE_RESTORE = 253242,
			CC_MESSAGE = 193997,
			FRESH_INSTALL = 193996,
			PROFILE_CHANGE = 193995,
			GAME_LAUNCH = 193994
		}

		public enum ServerItemName
		{
			LOTTERYGACHA_TIER_03_PAY_TO_CONTINUE = 132170,
			BUNDLE = 168705,
			ROCKETBOOTS = 333929,
			EXECUTOR_RIFLE = 333936,
			SCRAP_RIFLE = 333931,
			HEALTH_PACK = 333930,
			DIFFRACTION_CANNON = 333933,
			RATTLER = 333932,
			SCI_FI_GOGGLES = 333940,
			SMILEY_FACE = 333928,
			ROCKET_CASTER = 333935,
			GRENADE = 333937,
			SLUG_THROWER = 333934,
			SOFT_CURRENCY_1_RESET = 234582,
			PROFILE_RESET = 234580,
			HARD_CURRENCY_RESET = 234581,
			LOTTERYGACHA_TIER_03_PAY_TO_START = 132169,
			LOTTERYGACHA_TIER_02_PAY_TO_CONTINUE = 132168,
			LOTTERYGACHA_TIER_02_PAY_TO_START = 132167,
			LOTTERYGACHA_TIER_01_PAY_TO_CONTINUE = 132166,
			LOTTERYGACHA_TIER_01_PAY_TO_START = 132165,
			RABBIT_EAR_MASK = 333939,
			TIME_BOMB = 333938,
			AGE_RESET = 169868
		}

		public enum ServerItemType
		{
			COSMETIC_ITEM = 326986,
			EMOTE = 326987,
			INTERACTION = 326988
		}

		public enum ServerEventGroup
		{
			COMBAT = 326222,
			RECEIVE = 326229,
			PROGRESSION = 326228,
			BUY = 326223,
			UPGRADE = 326224,
			TIME_LIMITED_EVENT = 326225,
			CURRENCY_EARNED = 326226,
			ADVERTISING = 326227
		}

		public enum ServerTleActions
		{
			REACHED = 165996,
			JOIN_TLE_MANUALLY = 165995,
			CLAIMED = 165997,
			JOIN_TLE_AUTOMATICALLY = 166044,
			DO_A_TLE_ACTION_PER_DAY_PER_TLE = 159420,
			DOWNLOAD_TLE_CONFIGURATION = 159049
		}

		public enum ServerGearId
		{
			SLUG_THROWER = 326233,
			DIFFRACTION_CANNON = 326232,
			EXECUTOR_RIFLE = 326235,
			SCRAP_RIFLE = 326230,
			RATTLER = 326231,
			GRENADE = 326236,
			ROCKET_CASTER = 326234
		}

		public enum ServerGearType
		{
			WEAPON = 326983,
			TOOL = 326984,
			CONSUMABLE = 326985
		}

		public enum ServerIncomeCriteria
		{
			DUMMY_INCOME_CRITERIA = 319648
		}

		public enum ServerIncomeSource
		{
			LEADERBOARD_REWARD_RECEIVED = 205677,
			AD_REWARD = 230492,
			BATTLE = 333925,
			TROPHY_UNLOCKED = 205680,
			STORE = 333924,
			FREE_CASH = 205682,
			CONNECT_TO_SOCIAL_NETWORK = 230493,
			IAP_SUBSCRIPTION = 233656,
			CHEST = 333923,
			DAILY_REWARD = 205675,
			QUEST_COMPLETED = 205679,
			LOTTERY_GACHA = 205678,
			ACHIEVEMENT = 205681,
			IGP_REWARD = 205676,
			CRM_REWARD = 230188,
			IAP_BUNDLE = 210631,
			REWARD_FROM_SURVEY = 255073
		}

		public enum ServerInterruptReason
		{
			AD_PAUSED = 165088,
			AD_CLOSED = 165089,
			CLICK_ON_LINK = 165090
		}

		/// <summary>
		/// Declared out of value order. Sorted by value, the members run GOOD, GREAT, COMMON, RARE,
		/// EPIC, from 333918 to 333922, and that is the order comparisons and Enum.GetValues
		/// follow.
		/// </summary>
		public enum ServerChestType
		{
			RARE_CHEST = 333921,
			EPIC_CHEST = 333922,
			GREAT_CHEST = 333919,
			COMMON_CHEST = 333920,
			GOOD_CHEST = 333918
		}

		public enum ServerClickType
		{
			INTERNAL_REDIRECTION = 52453,
			CRM_POPUP_CLOSED = 52455,
			EXTERNAL_REDIRECTION = 52454
		}

		public enum ServerTutorialAction
		{
			TUTORIAL_STARTED = 52244,
			TUTORIAL_COMPLETED = 52245,
			TUTORIAL_INTERRUPTED = 52246
		}

		public enum ServerTutorialProgress
		{
			DUMMY_TUTORIAL_PROGRESS = 319647
		}

		public enum ServerTransportType
		{
			MPNS = 166049,
			WNS = 166048,
			GCM = 166050,
			ADM = 166051,
			APNS = 166047,
			C2DM = 166046,
			UNKNOWN_TRANSPORT_TYPE = 166067
		}

		public enum ServerLaunchType
		{
			LAUNCH_AFTER_DEVICE_RESTART = 106370,
			RESUME = 100004,
			LAUNCH_FROM_PN = 100007,
			LAUNCH = 100003,
			FIRST_LAUNCH = 100002,
			RESUME_FROM_PN = 100008
		}

		/// <summary>
		/// Values run without gaps from 126306 to 126329, with GOOGLEPLAYGAMES alone at 287150.
		/// </summary>
		public enum ServerCredentialType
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
		/// HARD_CURRENCY and SOFT_CURRENCY_1 to _3 occupy 121383 to 121386, while SOFT_CURRENCY_4
		/// stands apart at 155242.
		/// </summary>
		public enum ServerCurrency
		{
			HARD_CURRENCY = 121383,
			SOFT_CURRENCY_4 = 155242,
			SOFT_CURRENCY_3 = 121386,
			SOFT_CURRENCY_2 = 121385,
			SOFT_CURRENCY_1 = 121384
		}

		public enum ServerEntity
		{
			SERVER = 332220,
			CLIENT = 332219
		}

		public enum ServerOrbType
		{
			HEALTH_ORB = 332217,
			DAMAGE_ORB = 332218
		}

		/// <summary>
		/// As with Provider, only the first member is shared by name and value.
		/// </summary>
		public enum ServerProvider
		{
			ADCOLONY = 106799,
			BURSTLY = 106800,
			IXTAREX = 119222,
			TAPJOY = 106797,
			FLURRY = 106798
		}

		public enum ServerScreen
		{
			BATTLE_STORE = 332238,
			IAP_STORE = 111829,
			LEADERBOARDS = 121721,
			APPLE_STORE = 303605,
			TIME_LIMITED_EVENT = 123358,
			PUSH_NOTIFICATION = 111826,
			QUEST = 111827,
			NOT_ENOUGH_RESOURCES = 111830,
			SHOP = 123359,
			WELCOME_SCREEN = 111828,
			SPONSOR_STORE = 332239
		}

		/// <summary>
		/// Lacks SocialNetwork's last member. Casting that member to this enum gives an undefined
		/// value whose ToString is "280603".
		/// </summary>
		public enum ServerSocialNetwork
		{
			GOOGLE_PLAY_GAMES = 275999,
			KAKAO = 109935,
			REN_REN = 52012,
			VK = 128473,
			TWITTER = 52013,
			LINE = 121618,
			TANGO = 119166,
			SINA_WEIBO = 52011,
			FRIEND_CODE = 56628,
			FACEBOOK = 52009,
			MSN = 185980,
			GAME_CIRCLE = 113420,
			E_MAIL = 43319,
			GAME_CENTER = 52010,
			SMS = 53996,
			XBOX_LIVE = 52289,
			WECHAT = 167610,
			IXTAREX_LIVE = 52008,
			GOOGLE = 115493

		}

		public enum ServerSpectatorActionId
		{
			DROP_TIME_BOMB = 333285,
			DROP_HEALTH_PACK = 333284
		}

		public enum TleEventStatus
		{
			PARTICIPATE = 236826,
			ADVERTISEMENT = 159047,
			ELIGIBLE = 159048
		}

		/// <summary>
		/// When a member is passed as TrackEvent's id, TrackEvent sends id.ToString().
		/// TrackingEvents.PROGRESSION therefore reaches the providers as "PROGRESSION", and its
		/// value 51835 is not part of the event name. Several members share both name and value
		/// with ServerEvents, for example GLOT_APP_DETAILS, 51922.
		/// </summary>
		public enum TrackingEvents
		{
			ICP_APPLE_SEARCH_ADS = 258948,
			IAP_PACK_PURCHASED = 51806,
			INVENTORY_STATUS = 51904,
			GLOT_USER_S_DEVICE = 51905,
			ONLINE_FRAMEWORK_DYLIBS_FOUND = 228397,
			GLADS_VIEW_ADS = 165062,
			POP_UP_LIB_CLICKS_ON_CRM_POPUP = 51854,
			RENDER_PERFORMANCE = 329410,
			GAME_OPTIONS_PROFILE_SLIDER_UPDATE = 119455,
			GAME_OPTIONS_FPS_REPORT = 119456,
			GAIA_CRM_POINTCUT_EVENT_STATS = 193597,
			GLADS_ASSET_DOWNLOAD_ADCACHEDLD = 222356,
			GAIA_CRM_POINTCUT_EVENT_NAME = 193595,
			GAME_OPTIONS_DEVICE_SPECS = 119453,
			ONLINE_FRAMEWORK_TRANSFER_CODE_ACTION = 220847,
			ANDROID_FRAMEWORK_GAME_INSTALLER_ERRORS = 266493,
			ONLINE_FRAMEWORK_BATMAN_EVENT = 223837,
			USER_DEMOGRAPHICS_INFO = 187101,
			GLADS_START_AD_REQUEST_ADCLIREQ = 219666,
			GLOT_REINSTALL_EVENT = 51933,
			ADS_AGENCY_COMPLETE_VIEW = 229216,
			ONLINE_FRAMEWORK_LAUNCH_RESUME_OPTIONS = 254523,
			ONLINE_FRAMEWORK_NOTIFICATIONS_STATUS = 255057,
			GLADS_CACHE_REQUEST_ADCACHEREQ = 222353,
			POP_UP_LIB_DISPLAY_CRM_POPUP = 51853,
			ADSMANAGER_VIEW_ADS = 235901,
			ECOMM_PARTNER_INSTALL_NOTIFICATION = 167868,
			ANDROID_FRAMEWORK_GAME_INSTALLER_STATUS = 259824,
			GLOT_INSTALL_REFERRAL = 51936,
			SOCIAL_CONNECT_TO_SOCIAL_NETWORK = 51820,
			GAIA_MERCURY_GIFT_REWARD = 221908,
			WRAPPER_AYCE_INTERACTIONS = 303609,
			ONLINE_FRAMEWORK_ROBIN_EVENT = 247502,
			MEMORY_PERFORMANCE = 329411,
			GAIA_GET_CRM_REWARD = 51855,
			GLOT_LAUNCH_RESUME = 51856,
			DATA_PERFORMANCE = 329412,
			WRAPPER_KIDS_AYCE_INTERACTIONS = 319319,
			GAIA_CRM_CONFIG_DOWNLOADED = 51852,
			PROGRESSION = 51835,
			PBT_RESTORE_SESHAT_PROGRESS = 267436,
			GLOT_USER_S_IDENTIFIERS_CHANGED = 165409,
			GAIA_CRM_POINTCUT_EVENT = 193503,
			ETS_ERRORS = 176672,
			GLADS_DISPLAY_ADS_FAILED = 209318,
			GLADS_VOLUME_ON_ADS = 209296,
			CELIB_TIME_LIMITED_EVENTS_ACTIONS = 51927,
			ADS_AGENCY_SERVER_TAG_SENT_ADSERTAGSENT = 219671,
			ADS_AGENCY_SERVER_REQUEST_ADSERREQ = 219670,
			GLOT_APP_DETAILS = 51922,
			GLADS_START_AD_LOADING_ADCLISTADOW = 219672,
			GLOT_ERRORS = 51885,
			POP_UP_LIB_CRM_CROSS_PROMO_INSTALL = 171435,
			ONLINE_FRAMEWORK_ZORO_EVENT = 168904
		}

		public enum TransferCodeAction
		{
			CREATE = 220848,
			USE = 220849
		}

		/// <summary>
		/// Same members, values and order as ServerTutorialAction.
		/// </summary>
		public enum TutorialAction
		{
			TUTORIAL_STARTED = 52244,
			TUTORIAL_COMPLETED = 52245,
			TUTORIAL_INTERRUPTED = 52246
		}

		public enum TutorialProgress
		{
			DUMMY_TUTORIAL_PROGRESS = 319647
		}

		/// <summary>
		/// Values are not consecutive: NOT_SHARED is 214607, apart from MALE (212301) and FEMALE
		/// (212302).
		/// </summary>
		public enum UserGender
		{
			MALE = 212301,
			FEMALE = 212302,
			NOT_SHARED = 214607
		}
		#endregion
	}
}
