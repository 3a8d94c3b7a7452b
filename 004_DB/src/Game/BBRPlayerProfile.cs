/*
 * Declares the saved-profile model for the local player and the small data types it stores.
 * BBRPlayerProfileData gathers identity and device fields, the active game mode, owned athlete
 * cards, per-club uniform choices, currencies, goal and quest progress, event and reward details,
 * perks and career and arcade team data. The supporting types hold recurring leaderboard scores,
 * goal progress, daily login rewards, perk ownership and career team data; those whose constructor
 * bodies are shown copy their arguments straight into fields. [JsonConstructor] marks the
 * constructor Newtonsoft.Json calls when rebuilding GoalsListSave, GoalProgress and PerkInfo.
 * BBRPlayerProfileDataExtensions attaches match-simulation switches to World as extension methods.
 */
using DB;
using Ixtarex.Engine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.CompilerServices;

// Holds current local player data
namespace Game
{
	public static class BBRPlayerProfileDataExtensions
	{
		/// <summary>
		/// Static, so one flag serves the whole process rather than each World instance passed to
		/// the extension methods.
		/// </summary>
		static bool m_MatchSimEnabled;

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static void EnableMatchSim(this World world)
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static void DisableMatchSim(this World world)
		{
		}
	}

	public partial class BBRPlayerProfileData
	{
		/// <summary>
		/// A const is copied into every assembly that reads it at compile time, so changing it here
		/// needs those assemblies rebuilt too.
		/// </summary>
		public const int CURRENT_VERSION = 27;

		// transaction number and id are needed for online on/off match purpose
		public int transactionNumber;
		public string playerId;

		// Display name
		public string playerName;

		public bool newCards;

		// 
		// The last device identifier used.  This is used to determine if game is played using two or more
		// different devices. If more on a single user device print a warning.
		//
		public string lastDevice;

		public double saveTime;

		//Holds The Current Game Mode
		public GameMode activeGameMode;
		public bool isOnlineMatch;

		//Owned/Unlocked cards
		public Dictionary<Athlete.ID, AthleteCardData> ownedAthleteCards;

		/// <summary>
		/// Chosen uniform per club. It is kept apart from selectedFemaleUniforms, so one club can
		/// hold a different choice in each map.
		/// </summary>
		public Dictionary<Club.ID, ClubsUniform.ID> selectedUniforms;

		public Dictionary<Club.ID, ClubsUniform.ID> selectedFemaleUniforms;

		private Dictionary<Athlete.ID, Tier.ID> risingStarTiers;

		public PlayerData playerData;

		public HomeRunDerbyData homeRunDerbyData;

		public BallisticBashRoyalData saveRoyalData;

		public BBRoyalData bbroyalData;

		public PlayerStats playerStats;

		public PracticeSettings practiceSettings;

		public FriendsMatchSettings friendsMatchSettings;

		public string recordChangeTag;

		//To be Sent To Gamecenter
		private string m_Platform;
		private string m_Model;
		private string m_Firmware;

		public const string winsRecurringLeaderboardName = "BBRWins_Recurring";
		public const string ballisticBashRecurringLeaderboardName = "BBRBallistic_Bash_Recurring";
		public const string homeRunsRecurringLeaderboardName = "BBRHome_Runs_Recurring";
		public const string winningPercentageRecurringLeaderboardName = "BBRWinning_Percentage_Recurring";

		public bool royalRecentlyPlayed;
		public bool quitBallisticBashPushed;

		private int ballisticBashRecurringScore;
		private int winsRecurringScore;
		private int homeRunsRecurringScore;
		/// <summary>
		/// Holds games played and games won for the recurring period, plus a private winning
		/// percentage.
		/// </summary>
		public WinPercentageRecurringData winPercentageRecurringData;

		public bool isActiveRankedMatch;

		//
		// Keep track of Club customizations that have not been opened by the player
		//
		public Dictionary<Club.ID, List<AthleteCustomizationElement>> leagueCustomizationNotificationsList;

		/// <summary>
		/// One GoalsListSave per goal pool, each holding that pool's start time, reset time and
		/// GoalProgress entries.
		/// </summary>
		public Dictionary<PoolType, GoalsListSave> questsSaveData;

		private const int MAX_DEVICES_SETTINGS = 10;
		/// <summary>
		/// OrderedDictionary keeps insertion order and allows lookup by key or by index. It is
		/// non-generic, so each value comes back as object and must be cast to SettingsSaveData.
		/// </summary>
		private OrderedDictionary devicesSettingsData;

		private CareerSaveData careerSaveData;
		private TeamSaveData arcadeTeamSaveData;

		/// <summary>
		/// Static, so one generator is shared by every profile instance.
		/// </summary>
		private static Crc32 s_crcGenerator;

		/// <summary>
		/// One Currency object per reward type.
		/// </summary>
		public Dictionary<GoalRewardTypes, Currency> currencies;

		/// <summary>
		/// Membership follows AthleteCustomizationElement's equality, so adding an element already
		/// present leaves the set unchanged.
		/// </summary>
		public HashSet<AthleteCustomizationElement> OwnedGoalsCustomizationItems;

		public int currentMonthForGoals;
		public bool IsUsingNewMonthlyRewardsSetup;
		public bool HasViewedNewMonthlyGoalsPopUp;
		public bool HasCheckedAndReceivedGiftsForLeague;

		/// <summary>
		/// EventDetails is a [Serializable] class with its own copy constructor for taking a
		/// separate instance.
		/// </summary>
		public EventDetails currentEventDetails;

		/// <summary>
		/// RewardDetails is likewise [Serializable] with a copy constructor, and holds a save time
		/// plus a list of LoginReward entries.
		/// </summary>
		public RewardDetails currentRewardDetails;

		//
		// Prevent to show BB Royale notification many times in the same Game Session
		//
		public bool BBRoyaleNotificationShown;

		/// <summary>
		/// Perks maps each PerkTypes value to a PerkInfo holding its level and owning athlete.
		/// </summary>
		public Perks perks;

		public string Platform
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public string Model
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public string Firmware
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public int BallisticBashRecurringScore
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public int WinsRecurringScore
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		//Maps to BBRHome_Runs_Recurring
		public int HomeRunsRecurringScore
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void FetchRecurringLeaderboardsData()
		{
		}

		//
		// This is the live, in-game settings data
		//
		public SettingsSaveData SettingsData
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get;
		}

		public bool IsManualControlEnabled
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get;
		}

		public bool DataCollectionEnabled
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public int ActiveTrainingPoints
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get;
		}

		public TeamSaveData ActiveTeamSaveData
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get;
		}

		public TeamSaveData CurrentCareerTeamSaveData
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get;
		}

		//
		// Where All the reset Logic goes for Player data
		//
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void ResetCurrentEventDetailsAndProgress()
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void ResetCurrentRewardDetails()
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		private void ResetCurrencies()
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		private void ResetGoals()
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public BBRPlayerProfileData()
		{
		}

		//
		// Copy ctor for a deep copy. Manually, one member at a time.
		//
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public BBRPlayerProfileData(BBRPlayerProfileData other)
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void ValidateCurrencies()
		{
		}

		//
		// Load from Jeeves
		//
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void LoadFromJson(JObject jsonObject, Database db, string localPlayerId)
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void CreateIncomeCard(Athlete.ID athleteId, Database database)
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void SetSelectedUniform(Club.ID clubId, ClubsUniform.ID clubsUniformId, bool isFemale)
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void ResetTeamData(Database database, Club.ID clubToUse, GameMode currentMode = GameMode.NONE)
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void SelectCareerClubTeam(Club.ID clubToUse, Database db)
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void SelectNewArcadeClubTeamData(Database database, Club.ID clubToUse, GameMode currentMode = GameMode.NONE)
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void ResetPlayerData(int startingLeaguePoints = 0, int startingProgressionPoints = 0)
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void ResetPlayerStats()
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void ResetCareerData(Database database)
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void CreateCareerClubs(Database database, GameMode currentMode)
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void UpdateAITeamSeeds(Database database)
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void MigrateFromJson(Database db, string oldProfileToMigrate)
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void ValidateSettings()
		{
		}

		/// <summary>
		/// A value type, so each copy is independent. default(MatchmakingInfo) has group 0, timeout
		/// 0 and the MatchmakingType whose value is 0.
		/// </summary>
		public struct MatchmakingInfo
		{
			public uint m_group;
			public uint m_timeoutSecs;
			public MatchmakingType m_type;

			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			public MatchmakingInfo(uint group, uint timeoutSecs, MatchmakingType type)
			{
				m_group = group;
				m_timeoutSecs = timeoutSecs;
				m_type = type;
			}
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void UpdateCustomizationsNotifications(Club.ID clubID, List<AthleteCustomizationElement> elements)
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void RemoveCustomizationNotificationsFromCategory(Database db, AthleteCustomizationTypes category)
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void StartNewMonth()
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void ResetStarPoints()
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void ResetGoalPoints()
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void GameLost()
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void GameWon()
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void ClaimCustomizationItem(AthleteCustomizationElement element)
		{
		}

		/// <summary>
		/// Carries the currency type as a string, the balance before and after, and the profile
		/// that changed, so a handler can work out newValue - oldValue itself.
		/// </summary>
		public delegate void OnCurrencyChangedCallback(string currencyType, int oldValue, int newValue, BBRPlayerProfileData playerProfile);

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		private void AddDeviceSettingsData(string key, SettingsSaveData settings)
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		private void AddUmpiresFromClub(Database database, Club.ID clubToUse)
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		private void AddAthletesFromClub(Database database, TeamSaveData teamData, GameMode current)
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void ClaimRisingStar(Athlete.ID athleteId, Database db, BasePerksComponent pc)
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void RemoveRisingStar(Athlete.ID athleteId, Database database, BasePerksComponent pc)
		{
		}
	}

	public class WinPercentageRecurringData
	{
		public int gamesPlayedRecurring;
		public int gamesWonRecurring;

		/// <summary>
		/// Private, unlike the two counters above, so other classes cannot write it directly.
		/// </summary>
		private float winningPercentageRecurring;

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public WinPercentageRecurringData()
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void RecalculateWinningPercentage()
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void LoadWinPercentageDataFromGameCenter(int score, int gamesPlayed)
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void ResetScore()
		{
		}
	}

	/// <summary>
	/// Plain holder of a leaderboard id, a score and an integer context; the constructor only
	/// copies its arguments.
	/// </summary>
	public class RecurringScore
	{
		public string id;
		public int score;
		public int context;

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public RecurringScore(string id, int score, int context)
		{
			this.id = id;
			this.score = score;
			this.context = context;
		}
	}

	/// <summary>
	/// [Serializable] plus [JsonConstructor] let Newtonsoft.Json rebuild the object through this
	/// constructor, matching JSON properties to parameter names.
	/// </summary>
	[Serializable]
	public class GoalsListSave
	{
		public DateTime startTime;
		public DateTime resetTime;
		public List<GoalProgress> list;

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		[JsonConstructor]
		public GoalsListSave(DateTime startTime, DateTime resetTime, List<GoalProgress> list)
		{
			this.startTime = startTime;
			this.resetTime = resetTime;
			// The list is stored by reference, not copied, so changes the caller later makes to it
			// show up here.
			this.list = list;
		}
	}

	public class GoalProgress
	{
		public int id;
		public string m_name;
		public int progress;
		public GoalType type;
		public bool isClaimed;

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public GoalProgress(Goal goalToSave)
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		[JsonConstructor]
		public GoalProgress(int id, string name, int progress, string type, bool isClaimed)
		{
			this.id = id;
			m_name = name;
			this.progress = progress;
			// The goal type arrives as a string and is parsed by EnumExtensions.EnumTryParse; what
			// comes back for text that names no GoalType is decided there.
			this.type = EnumExtensions.EnumTryParse<GoalType>(type);
			this.isClaimed = isClaimed;
		}
	}

	[Serializable]
	public class EventDetails
	{
		public DateTime updateTime;
		public List<EventMilestoneType> milestonesReached;
		public Athlete.ID eventAthleteID;

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public EventDetails()
		{
		}

		//
		// Copy ctor for a deep copy. Manually, one member at a time.
		//
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public EventDetails(EventDetails other)
		{
		}
	}

	[Serializable]
	public partial class RewardDetails
	{
		public DateTime dailyLoginSaveTime;
		public List<LoginReward> dailyLoginRewards;

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public RewardDetails()
		{
		}

		//
		// Copy ctor for a deep copy. Manually, one member at a time.
		//
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public RewardDetails(RewardDetails other)
		{
		}

		public partial class LoginReward
		{
			public bool is_locked;
			public bool is_claimed;
			public string reward_id;
			public int quantity;
			public int custom_name;
			public int id;

			/// <summary>
			/// Parameter order differs from field order: id comes fifth and custom_n last with a
			/// default of 0. So LoginReward(false, false, r, 5, 7) sets quantity 5, id 7 and
			/// custom_name 0.
			/// </summary>
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			public LoginReward(bool locked, bool claimed, string reward, int quant, int id, int custom_n = 0)
			{
				is_locked = locked;
				is_claimed = claimed;
				reward_id = reward;
				quantity = quant;
				custom_name = custom_n;
				this.id = id;
			}
		}
	}

	public class PerkInfo
	{
		public int level;
		public Athlete.ID owner;

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		[JsonConstructor]
		public PerkInfo(int level, Athlete.ID owner)
		{
			this.level = level;
			this.owner = owner;
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public PerkInfo(PerkInfo other)
		{
			// A null other leaves level at 0 and owner at its default instead of throwing.
			if (other != null)
			{
				level = other.level;
				owner = other.owner;
			}
		}
	}

	[Serializable]
	public class Perks
	{
		public Dictionary<PerkTypes, PerkInfo> info;

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public Perks()
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public Perks(Perks other)
		{
		}
	}

	public class CareerSaveData
	{
		/// <summary>
		/// FirstTeamNotSelected is the enum's zero value, so it is what a CareerStatus field holds
		/// before anything sets it.
		/// </summary>
		public enum CareerStatus
		{
			FirstTeamNotSelected,
			Ready
		}

		public Club.ID selectedCareerClubID;
		public CareerStatus careerStatus;

		public Dictionary<Club.ID, TeamSaveData> careerTeamSaveData;

		/// <summary>
		/// One integer seed per club.
		/// </summary>
		public Dictionary<Club.ID, int> aiTeamSeeds;

		public TeamSaveData ActiveCareerTeamSaveData
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get;
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public CareerSaveData()
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public CareerSaveData(CareerSaveData other)
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void AddCareerClubTeam(TeamSaveData club)
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void ResetAITeamSeeds(Database database)
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void UpdateAITeamSeeds(Database database)
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void SelectCareerClubTeam(Club.ID clubToUse)
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void JsonSerialize(Database db, JObject jsonObject)
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void JsonDeSerialize(BBRPlayerProfileData profile, Database db, JObject jsonObject)
		{
		}
	}
}
