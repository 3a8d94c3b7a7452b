/*
 * Game-side enumerations, callback delegates, and three interfaces: one for an achievement
 * platform, one for a game state and one for a game-state handler. Most enums number members from
 * 0 in declaration order, so inserting one shifts all later values. Many end with COUNT, which
 * equals the number of members before it, and anything placed after COUNT lies outside arrays
 * sized by it.
 */
using System;
using System.Collections.Generic;
using DB;

namespace Game
{
	#region Callback Types
	

	/// <summary>
	/// Values follow declaration order from GameStateChange (0) to PlayerTaggedUp (19), so a kind
	/// appended at the end keeps existing numbers unchanged.
	/// </summary>
	public enum CallbackTypes
	{
		GameStateChange,		// generic game state
		SidesChange,			// when sides are changed
		Strike,					// ball was pitched to the strike zone
		Ball,					// ball was pitched outside the strike zone
		Foul,					// foul was called
		HomeRun,				// batter scored a home run
		Out,					// batter was called out
		Walk,					// batter reached in on balls
		TargetPlateChange,		// target plate moved
		TargetPlateLockChange,	// target plate lock changed
		BallMissed,				// batter failed to make contact
		BallHit,				// batter made contact with the ball
		BatSwung,				// batter has swung
		RunScored,				// on base player has reached home plate
		PlayBallCalled,			// umpire calls 'Play Ball'
		PlayerStaminaChange,	// stamina for the pitcher has changed
		PlayerStaminaRefilled,	// stamina for the pitcher been refilled to maximum
		BallPitched,			// ball has been pitched
		PlayerSubstituted,		// Sent when a team has just subbed a new player
		PlayerTaggedUp,			// Sent when a player is stuch on base and needs to move
	}
	

	#endregion

	#region Generic Callbacks

	/// <summary>
	/// Callback shapes taking no argument, a bool or a string, plus a function shape that takes
	/// nothing and returns a string.
	/// </summary>
	public delegate void GenericCallback();

	public delegate void GenericBoolCallback(bool result);

	public delegate void GenericStringCallback(string text);

	public delegate string GenericGetStringResultFunc();

	#endregion

	#region Match Data

	/// <summary>
	/// COUNT is 2, so arrays indexed by Home (0) and Away (1) need length COUNT. HA_HOME and
	/// HA_AWAY are aliases with the same numbers.
	/// </summary>
	public enum HomeOrAway
	{
		Home,
		Away,

		COUNT,

		HA_HOME = Home,
		HA_AWAY = Away
	}

    #endregion

    #region Aspect Types

    /// <summary>
    /// Unknown is 0, so an unset equipment type reads as Unknown.
    /// </summary>
    public enum EquipmentType
	{
		Unknown,
		Ball,
		Bat
	}

	#endregion

	#region Equipment Types

	/// <summary>
	/// COUNT is 13, covering None (0) through Rolling (12).
	/// </summary>
	public enum BallClass
	{
		None,
		Fly,
		Ground,
		Foul,
		OutOfThePark,
		HitFoulPole,
		Bouncing,
		BouncingWall,
		Held,
		Thrown,
		Pitched,
		Fumbled,
		Rolling,

		COUNT
	}

    /// <summary>
    /// COUNT is 45, covering NONE (0) through ClearBattingBox (44). Inserting a member mid-list
    /// renumbers every member after it.
    /// </summary>
    public enum ActionClass
    {
        NONE,
        RoundStart,
        Waiting,
        WaitingAtCut,
        MovingToPosition,
        RunningToBase,
        WalkingToBase,
        ReturningToBase,
        TaggingUp,
        StealingBase,
        LeadOffBase,
        ChasingBall,
        WaitForCatch,
        WaitForCatchOnBase,
        WaitToThrow,
        WaitToReturnToPitcher,
        ReturningToMound,
        TaggingRunnerOut,
        ForcedRunnerOut,
        ArrivedOnPlate,
        StrikeOut,
        ForceOut,
        TaggedOut,
        CaughtOut,
        FoulOut,
        DoubledOff,
        ScoredRun,
        VisualFielderReaction,
        VisualBallChase,
        VisualReturnToPosition,
        FumbleStun,
        ReflexCatchMiss,
        ReflexCatch,
        UmpireDeclareOut,
        UmpireDeclareSafe,
        UmpireDeclareFoul,
        PickUpBall,
        CatcherCatchPitchedBall,
        CatchBall,
        CatchBallOnBase,
        FumbleCatch,
        FumbleCatchOnBase,
        CoachKeepRunning,
        CoachStopRunning,
        ClearBattingBox,
        COUNT
    }

	/// <summary>
	/// COUNT is 3, one for each of Left, Centre and Right.
	/// </summary>
	public enum FieldSegment
	{
		Left,
		Centre,
		Right,

		COUNT
	}

	/// <summary>
	/// COUNT is 4, with HomeRunTerritory the deepest at 3.
	/// </summary>
	public enum FieldDepth
	{
		In,
		ShallowOut,
		DeepOut,
		HomeRunTerritory,

		COUNT
	}

	/// <summary>
	/// COUNT is 4 and Pop, placed after it, is 5. An array of length COUNT indexed by hit type has
	/// no slot for Pop, and indexing it with Pop throws IndexOutOfRangeException.
	/// </summary>
	[System.Serializable]
	public enum BallHitType
	{
		Bunt,
		Hit, 
		BigHit,
		HomerunHit,		
		COUNT,
		Pop
	}

	#endregion

	#region Athlete Related

	/// <summary>
	/// COUNT is 3: Ground (0), Drive (1) and Fly (2).
	/// </summary>
	[System.Serializable]
	public enum BallHitClassification
	{
		Ground,
		Drive,
		Fly,
		COUNT
	}

	/// <summary>
	/// None is 0 and counts toward COUNT, which is 3. NONE is an alias for None.
	/// </summary>
	public enum Handedness
	{
		None,
		Left,
		Right,
		COUNT,
		NONE = None,
	}
    #endregion

    #region Interaction Types

    public enum AIInteractionType
	{
		Move,
		Catch,
		CoverThrow,
		CoverCut,
		BackUpBase,
		HoldOnBase,
	}
	#endregion

	#region User Interface Types

	public enum GameMenusAction
	{
		SubstitutionsMenuOpened,
		SubstitutionsMenuClosed,
		PauseMenuOpened,
		PauseMenuClosed,
	}

	#endregion

	#region Achievement System

    /// <summary>
    /// Implementations expose achievements keyed by AchievementID, both one at a time as a
    /// KeyValuePair and all together as a Dictionary. They set or increment values by id and accept
    /// AchievementCallback delegates through NotifyOnSave and StopNotifyOnSave.
    /// </summary>
    public interface IAchievementPlatform
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        int GetPriorty();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void Initialise();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        KeyValuePair<AchievementID, Achievement> GetAchievement(AchievementID achievementIndex);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Dictionary<AchievementID, Achievement> GetAchievements();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void SetAchievementValue(AchievementID achievementIndexe, int value);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void IncrementAchievementValue(AchievementID achievementIndexe);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        KeyValuePair<AchievementID, Achievement> ConvertToAchievement(object achievement);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        bool HasAchievement(AchievementID id);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        bool CanRewardAchievement(AchievementID id);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void NotifyOnSave(AchievementCallback onNotifyOnSave);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void StopNotifyOnSave(AchievementCallback onStopNotifyOnSave);
    }

    /// <summary>
    /// Receives a Type named platform together with a dictionary of achievements keyed by
    /// AchievementID.
    /// </summary>
    public delegate void AchievementCallback(Type platform, Dictionary<AchievementID, Achievement> achievements);

	#endregion
	#region Hit Zone Detection
    /// <summary>
    /// COUNT is 4, one value for each pairing of inside or outside with close to or far from the
    /// barrier.
    /// </summary>
    public enum BallDistanceToBarrierType
    {
        LandInsideCloseToBarrier,
        LandInsideFarFromBarrier,
        LandOutsideCloseToBarrier,
        LandOutsideFarFromBarrier,
        COUNT,
    }
    #endregion

    #region Home Run Derby

    /// <summary>
    /// COUNT is 5, covering Miss (0) to OutOftime (4).
    /// </summary>
    public enum HomeRunDerbySwingResult
    {
        Miss,
        BadHit,
        Hit,
        HomeRun,
        OutOftime,
        COUNT
    };

    #endregion //Home Run Derby

    #region Player Statistics

    /// <summary>
    /// COUNT is 7 and covers PitchingControl (0) to Fielding (6). The team statistics after it are
    /// 8 and 9, so an array sized by COUNT cannot hold them.
    /// </summary>
    public enum AthleteAttributeType
    {
        PitchingControl,
        PitchingStamina,
        PitchingVelocity,
        BattingPower,
        BattingMechanics,
        BattingSpeed,
        Fielding,
        COUNT,
        /// <summary>Team statistics the team stats panels show beside the attributes above.</summary>
        BattingStrikeouts,
        PitchingEarnedRunAverage
    }

    #endregion //Player Statistics

    #region Celebration System

    public enum CelebrationType
    {
        HomeRun,
        MatchFinished
    };

    #endregion //Celebration System

    #region Emote System

    /// <summary>
    /// Attack1 to Attack8 are 0 to 7 and Defend1 to Defend8 are 8 to 15, so DefendN has the value N
    /// plus 7.
    /// </summary>
    public enum EmoteType
    {
        Attack1,
        Attack2,
        Attack3,
        Attack4,
        Attack5,
        Attack6,
        Attack7,
        Attack8,
        Defend1,
        Defend2,
        Defend3,
        Defend4,
        Defend5,
        Defend6,
        Defend7,
        Defend8
    }

    #endregion //Emote System

    #region GameState

	/// <summary>
	/// The grouping comments do not restart numbering: ErrorRecovery is 13, HomeRunDerbyFollowBall
	/// is 15, and COUNT is 19, after WaitForActionPhaseComplete (18).
	/// </summary>
	public enum GameStateType
	{
        // BASE GAME
        Init,
        StadiumSetup,
        InningSetup,
        RoundSetup,
        Round,
        RoundEnd,
        Pitching,
        Batting,
        SimulateHit,
        StealingBases,
        RunBases,
        TimeOut,
        MatchComplete,

        // Recovery
        ErrorRecovery,
        MatchConceded,

        // HRD
        HomeRunDerbyFollowBall,

        // Royal
        RoyalNextRoundCheck,
        RunnersControl,
        WaitForActionPhaseComplete,

		COUNT
	}

    /// <summary>
    /// Values are explicit and run 0 to 18. A new state needs a number not already taken, such as
    /// 19.
    /// </summary>
    public enum GameUIStateType
    {
        // Common
        None = 0,

        // Init
        PreInit = 1,
        GameInit = 2,
        StadiumInit = 3,
        InningInit = 4,

        // Batting/Pitching
        NoUI = 5,
        WaitingForAction = 6,
        MainAction = 7,
        ActionOver = 8,

        // Fielding
        RunningAction = 9,
        SpecialAction = 10,
        SpecialActionCinematic = 11,
        ActionCompleted = 12,

        // Special
        InningEnd = 13,

        // The home-run HUD's states (HUD/HUDHRMenu): the pitch, the batter waiting, the pitcher's and the batter's UI
        Pitch = 14,
        BatterIdle = 15,
        PitcherUI = 16,
        BatterUI = 17,

        // The royal HUD's swing state (HUD/HUDBBRoyalMenu)
        Swing = 18

    };

    /// <summary>
    /// A state exposes its name and type, receives the type of the state it came from on entry, is
    /// updated with a time step, and names the state that should follow through GetNextState.
    /// </summary>
    public interface IGameState
    {
        string StateName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        GameStateType StateType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void OnEnter(GameStateType previousState);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void OnExit();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void Update(float dt);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        GameStateType GetNextState();
    }

    /// <summary>
    /// A handler receives the IGameState object itself on enter, exit and each update, whereas
    /// IGameState.OnEnter is given only the previous state's type.
    /// </summary>
    public interface IGameStateHandler
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void OnEnter(IGameState state);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void OnExit(IGameState state);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void Update(IGameState state, float dt);
    }

    #endregion

	#region Field Crew

	/// <summary>
	/// EVENT is an alias carrying Event's value, 1. Regular is 0 and is therefore the default.
	/// </summary>
	[System.Serializable]
	public enum GoalType
	{
		Regular,
		Event,
		Special,
		// The goal manager's name for Event.
		EVENT = Event
	}

	#endregion

	#region Deployment

	/// <summary>
	/// None is 0 and COUNT is 5, after Offline (4).
	/// </summary>
	public enum DeploymentType
	{
		None,
		Client,
		TransactionServer,
		GameServer,
		Offline,

		COUNT
	}
	#endregion

	#region Event Types

	/// <summary>
	/// ACTIVE is an alias of ONGOING (1). PROMO is 0, so an unset status reads as PROMO.
	/// </summary>
	public enum EventStatus
	{
		PROMO,
		ONGOING,
		FAREWELL,
		INACTIVE,
		ACTIVE = ONGOING
	}

	#endregion

	#region Debug Draw
	/// <summary>
	/// Shapes for editor debug drawing, numbered from LINE (0) to QUAD (3).
	/// </summary>
	public enum EditorDrawOptions
	{
		LINE,
		POINT,
		CIRCLE,
		QUAD
	}

	#endregion
}
