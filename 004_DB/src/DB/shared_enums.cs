/*
 * Enumerations shared across the DB namespace: online message kinds and results, pitches, perks,
 * tiers, umpire rulings, and swing and throw styles. Wherever no value is written, numbers follow
 * declaration order, so inserting or reordering members shifts every later value. Several enums
 * end their real members with COUNT, whose value equals how many members come before it. Aliases
 * and extra members are placed after COUNT so that figure stays the same. Uppercase aliases share
 * the number of the member they name.
 */
using System;

namespace DB
{
	#region Online Support

	/// <summary>
	/// Message kinds run from ClientHandshake (0) to RoyalMatchWeRemoved (35). Anything that
	/// exchanges them as numbers depends on this order, so a new kind added after
	/// RoyalMatchWeRemoved leaves every existing number in place.
	/// </summary>
	public enum OnlineMessageType
	{
		ClientHandshake,
		Heartbeat,
		HeartbeatReply,
		AskIfClientIsConfigured,
		NotifyOfConfiguredClient,
		SendActionToServer,
		NotifyOfGameEvent,
		NotifyOfDebugEvent,
		TriggerEventOnRemoteObject,
		RelayEventToAllClients,
		RequestCheatAuthorisation,
		RequestTriggerCheatAction,
		DrawDebug,
		ResetPlayerProfile,
		ResetPlayerProfileResult,
		ClientConcedeRequest,
		ClientConcedeResponse,
        ClientStatus,
        ClientRecoveryRequest,
        ClientRecoveryResponse,
        Emote,
        ServerActionResponse,
        RoyalSendSwing,
        RoyalPlayerReady,
        RoyalPlayerState,
        RoyalMatchGUID,
        RoyalPlayerDefaultAvatar,
        RoyalKickedPlayerStateReq,
        RoyalKickedPlayerStateReply,
        RoyalMatchStart,
        RoyalPlayerKick,
        RoyalUpdateScore,
        RoyalRoundFinish,
        RoyalRoundConfig,
        RoyalMatchCanceled,
        RoyalMatchWeRemoved,

    }

	/// <summary>
	/// Success is 0, so a zero-initialised result reads as Success. Every other member is a
	/// distinct non-zero failure value.
	/// </summary>
	public enum OnlineMessageResult
	{
		Success,
		NoHandlerRegistered,
		HandlerReferenceLost,
		PayloadError,
		InternalHandlerError
	}

	#endregion

	#region Shared Types

	/// <summary>
	/// Left is 1, Right is 2 and Both is 3. None is 0, which is the value of an unset field.
	/// </summary>
	public enum SleeveOptions
	{
		None,
		Left,
		Right,
		Both
	}

	#endregion

	#region Champion Shared Types

	/// <summary>
	/// Tiers rise from Common (0) to SuperAthlete (6). The uppercase aliases reuse those numbers,
	/// with LEGEND equal to Platinum (5), so Enum.Parse of "LEGEND" yields Platinum. ToString of an
	/// aliased value may print either name.
	/// </summary>
	public enum Tiers
	{
		Common,
		Bronze,
		Silver,
		Gold,
		Diamond,
		Platinum,
		SuperAthlete,
		BRONZE = Bronze,
		SILVER = Silver,
		GOLD = Gold,
		DIAMOND = Diamond,
		LEGEND = Platinum
	}

	#endregion

	#region Achievement System

	/// <summary>
	/// Club001 to Club008 take the contiguous values 2 to 9, but Club009 comes after Atlas (35) and
	/// is 36. Stepping up from Club001 by value therefore never reaches it, while every other
	/// member keeps its position.
	/// </summary>
	public enum PathID
	{
		UserAvatars,
		Background,
		Club001,
		Club002,
		Club003,
		Club004,
		Club005,
		Club006,
		Club007,
		Club008,
		AllClubs,
		CustomizationElements,
		CustomizationUniforms,
		FX,
		HUD,
		Levels,
		Meta,
		OnlineLevels,
		PreProTemplates,
		PreProVideos,
		SWF,
		Videos,
		HelpTV,
		HelpXBOX,
		HelpPlaystation,
		HelpGeneric,
		HelpTouch,
		HelpKeyboard,
		HelpAZERTY,
		Logos,
		Emotes,
		Career,
		Tips,
		Fielding,
		WhatsNew,
		Atlas,
		Club009,
	}

	#endregion

	#region Commentator System

	public enum Tips
	{
		Batting,
		BattingMechanics,
		Bunting,
		Stealing,
		Pitching,
		PitchingMechanics,
		PitchingToCPU,
		PitchTypes,
		Career,
		HomeRun,
		RisingStarAthlete,
		Perks
	}

	#endregion //Commentator System

	#region Career

	/// <summary>
	/// Numbering starts at 0, so each value is three below the number in its name: Rival003 is 0,
	/// Rival005 is 2 and Rival008 is 5.
	/// </summary>
	public enum Rivals
	{
		Rival003,
		Rival004,
		Rival005,
		Rival006,
		Rival007,
		Rival008,
	}

	#endregion

	#region Pitch Data Types
	
	/// <summary>
	/// None is 0 and NONE is its alias. COUNT is 19, the number of members before it including
	/// None, so an array of length COUNT indexed by pitch type has a slot for each type from None
	/// to SpecialTwoSeamFastball (18).
	/// </summary>
	public enum PitchTypes
	{
		None,
		FourSeamFastball,
		TwoSeamFastball,
		Cutter,
		Splitter,
		Forkball,
		Curveball,
		Slider,
		Slurve,
		Screwball,
		ChangeUp,
		Palmball,
		CircleChangeUp,
		TwelveSixCurveball,
		Gyroball,
		Eephus,
		Submarine,
		BadBall,
        SpecialTwoSeamFastball,

		COUNT,
		NONE = None

	}

	/// <summary>
	/// None comes last with value 4, so an unset category holds Bad (0), not None.
	/// </summary>
	public enum PitchCategories
	{
		Bad, // Used as default
		Breakers,
		Fast,
		Slow,
		None

	}

	#endregion

	#region Champion Match Types

	/// <summary>
	/// None is 0 and is therefore the value of an unset timing result. Early, Late, InWindow and
	/// TooLow follow as 1 to 4.
	/// </summary>
	public enum SwingTimingResults
	{
		None,
		Early,
		Late,
		InWindow,
		TooLow
	}

	#endregion

	#region Match Result Types

	public enum WinTypes
	{
		HomeWin,
		AwayWin,
		Draw
	}

	#endregion

	/// <summary>
	/// Rank_001 is set to 0 and the rest follow in order, so each value is its rank number minus
	/// one: Rank_005 is 4 and Rank_009 is 8.
	/// </summary>
	public enum RankType {
		Rank_001 = 0,
		Rank_002,
		Rank_003,
		Rank_004,
		Rank_005,
		Rank_006,
		Rank_007,
		Rank_008,
		Rank_009
	}


	#region Umpire

	public enum UmpireRuling
	{
		NoRuling,
		Strike,
		StrikeOut,
		Out,
		Safe,
		PlayBall,
		Foul,
		HitByPitch,
		BallFour
	}

	#endregion

	#region Coaching Types

	public enum UmpireRoles
	{
		UmpireHome,
		UmpireFirst,
		UmpireSecond,
		UmpireThird
	}

	#endregion

	#region Match Types

	public enum Side
	{
		Offence,
		Defence,
	}

	/// <summary>
	/// Bad is 0 and None is 3, so a zero-initialised throw result reads as Bad rather than None. A
	/// check for "no result" must compare with None explicitly.
	/// </summary>
	public enum PitchThrowResult
	{
		Bad,		// Bad Pitch Throw (not fullfilled the threshold target)
		Miss,
		Perfect,
		None,
		Early,
	}

    public enum PitchThrowDirection
    {
        Left,
        Right,
        In,
    }

	/// <summary>
	/// COUNT is 4 and counts only Overarm to CateSpecial. The spline styles after it run from NONE
	/// (5) to CIRCLE_CHANGE (15), so an array sized by COUNT has no slot for them.
	/// </summary>
	public enum PitchThrowStyle
	{
		Overarm,
		Wide,
		Sidearm,
		CateSpecial,
		COUNT,
		// The throw styles that the pitch definitions draw a spline for, and none.
		NONE,
		ALTERNATE_FASTBALL,
		READY_FASTBALL,
		SLOW,
		FIGURE_8,
		ONE_FINGER_DOO_WOP,
		SINKER,
		SLIDER,
		CURVE,
		FORKBALL,
		CIRCLE_CHANGE
	}
	#endregion

	#region ClubHouse Related 

	/// <summary>
	/// Item_1 to Item_5 take 11 to 15 and Tips comes last at 16. A topic added at the end therefore
	/// leaves all earlier numbers unchanged.
	/// </summary>
	public enum WhatsNewType
	{
		Bunting,
		Stealing,
		Emotes,
		Difficulty,
		Strategies,
		Evolution,
		Cosmetics,
		NewLeague,
		RisingStarAthletes,
        Perks,
        Goals,
        Item_1,
        Item_2,
        Item_3,
        Item_4,
        Item_5,
        Tips,
    }

    #endregion

    #region SwingStyles

    /// <summary>
    /// COUNT is 2 and covers only Regular and Bunt. PLAYING_STYLE to POWER_STYLE take 3 to 6,
    /// outside any array sized by COUNT.
    /// </summary>
    public enum SwingStyles
    {
        Regular,
        Bunt,
        COUNT,
        // The home-run HUD's swing styles (HUD/HUDHRMenu picks the hit message by them)
        PLAYING_STYLE,
        SMASHING_STYLE,
        ZORDAN_STYLE,
        POWER_STYLE,
    }

    #endregion

    #region AthletePerkRelated

    /// <summary>
    /// Kinds of value a perk can alter, numbered from MoveSpeed (0) to FieldingSpeed (22), with
    /// COUNT at 23. The last part of each PerkModifiers name matches one of these names, though
    /// some differ in letter case.
    /// </summary>
    public enum PerkModifierTypes
    {
        MoveSpeed,
        Duration,
        PerfectBarStart,
        PerfectBarEnd,
        MissBarStart,
        MissBarEnd,
        BatterPitchAngleInfluenceMin,
        BatterPitchAngleInfluenceMax,
        BattersInfluence,
        StaminaPercentChance,
        StaminaPercentChange,
        OutfieldReactionTime,
        InfieldReactionTime,
        BuntReactionTime,
        FlyBallCatchChance,
        ReflexCatchChance,
        ThrownBallCatchChance,
        BatterBallHitPower,
		BallThrown,
		MaxStaminaChange,
		StaminaNotUsedChance,
		RegularOptimalAngle,
        FieldingSpeed,
		COUNT
    }

    /// <summary>
    /// COUNT is 71, the number of perks from BatterSpeedBooster (0) to
    /// PitcherFieldingStaminaBooster (70). None is 72 and ANY is 73. Because BatterSpeedBooster is
    /// 0, a zero-initialised perk field holds that perk rather than None, so None must be assigned
    /// explicitly.
    /// </summary>
    public enum PerkTypes
    {
		BatterSpeedBooster,
		PitcherVelocityAndControlBooster,
		BatterContactBooster,
		PitcherControlAndStaminaBooster,
		BatterFieldingBooster,
		BatterAllStatsBooster,
		BatterSpeedAfterBund,
		PitcherStaminaAndVelocity,
		//New Perks
		BatterPowerAndContactBooster,
		PitcherStaminaBooster,
		BatterFieldingAndSpeedBooster,
		BatterFieldingAndContactBooster,
		PitcherFieldingAndControlBooster,
		BatterTeamContactBooster,
		//Basic
		FieldingBasic_01,
		BattingBasic_01,
		BattingBasic_02,
		RunningBasic_01,
		FieldingBasic_02,
		BattingBasic_03,
		BattingBasic_04,
		RunningBasic_02,
		FieldingBasic_03,
		BattingBasic_05,
		BattingBasic_06,
		RunningBasic_03,
		//Tactical
		FieldingTactical_01,
		FieldingTactical_02,
		FieldingTactical_03,
		FieldingTactical_04,
		FieldingTactical_06,
		BattingTactical_01,
		BattingTactical_02,
		BattingTactical_03,
		BattingTactical_04,
		BattingTactical_05,
		BattingTactical_06,
		BattingTactical_07,
		BattingTactical_08,
		BattingTactical_09,
		RunningTactical_01,
		RunningTactical_02,
		RunningTactical_03,
		RunningTactical_04,
		RunningTactical_05,
		RunningTactical_06,
		PitchingBasic_01,
		PitchingBasic_02,
		PitchingBasic_03,
		PitchingBasic_04,
		PitchingBasic_05,
		PitchingBasic_06,
		PitchingBasic_07,
		PitchingBasic_08,
		PitchingBasic_09,
		PitchingBasic_10,
		PitchingBasic_11,
		PitchingBasic_12,
		PitchingTactital_01,
		PitchingTactital_02,
		PitchingTactital_03,
		PitchingTactital_04,
		PitchingTactital_05,
		PitchingTactital_06,
		PitchingTactital_07,
		PitchingTactital_08,
		PitchingTactital_09,
		PitchingTactital_10,
		BatterSpeedContactAndPowerBooster,
		BatterSweetSpotSpeedBooster,
		PitcherFieldingStaminaBooster,
		COUNT,
        // No perk chosen (AthleteCardData); after COUNT, so COUNT still counts the perks.
        None,
        // Any perk (the batting HUD's athlete stats before a card is shown).
        ANY,
    }

    /// <summary>
    /// Each name joins a role with a perk number, a PerkTypes name and a modifier name, but the
    /// values are only positions in this list.
    /// PitcherPerk2_PitcherControlAndStaminaBooster_MissBarStart is 9 although MissBarStart is 4.
    /// BatterPerk5 names BatterSpeedAfterBund, which is 6 in PerkTypes.
    /// </summary>
    public enum PerkModifiers
    {
        BatterPerk1_BatterSpeedBooster_MoveSpeed,
        PitcherPerk1_PitcherVelocityAndControlBooster_Duration,
        PitcherPerk1_PitcherVelocityAndControlBooster_PerfectBarStart,
        PitcherPerk1_PitcherVelocityAndControlBooster_PerfectBarEnd,
        PitcherPerk1_PitcherVelocityAndControlBooster_MissBarStart,
        PitcherPerk1_PitcherVelocityAndControlBooster_MissBarEnd,
        BatterPerk2_BatterContactBooster_BatterPitchAngleInfluenceMin,
        BatterPerk2_BatterContactBooster_BatterPitchAngleInfluenceMax,
        BatterPerk2_BatterContactBooster_BattersInfluence,
        PitcherPerk2_PitcherControlAndStaminaBooster_MissBarStart,
        PitcherPerk2_PitcherControlAndStaminaBooster_MissBarEnd,
        PitcherPerk2_PitcherControlAndStaminaBooster_PerfectBarStart,
        PitcherPerk2_PitcherControlAndStaminaBooster_PerfectBarEnd,
        PitcherPerk2_PitcherControlAndStaminaBooster_StaminaPercentChance,
        PitcherPerk2_PitcherControlAndStaminaBooster_StaminaPercentChange, // Percent
		BatterPerk3_BatterFieldingBooster_OutfieldReactionTime,
        BatterPerk3_BatterFieldingBooster_InfieldReactionTime,
        BatterPerk3_BatterFieldingBooster_BuntReactionTime,
        BatterPerk3_BatterFieldingBooster_FlyBallCatchChance,
        BatterPerk3_BatterFieldingBooster_ReflexCatchChance,
		BatterPerk3_BatterFieldingBooster_ThrownBallCatchChance,
		BatterPerk4_BatterAllStatsBooster_MoveSpeed,
		BatterPerk4_BatterAllStatsBooster_BatterPitchAngleInfluenceMin,
		BatterPerk4_BatterAllStatsBooster_BatterPitchAngleInfluenceMax,
		BatterPerk4_BatterAllStatsBooster_BattersInfluence,
		BatterPerk4_BatterAllStatsBooster_OutfieldReactionTime,
		BatterPerk4_BatterAllStatsBooster_InfieldReactionTime,
		BatterPerk4_BatterAllStatsBooster_BuntReactionTime,
		BatterPerk4_BatterAllStatsBooster_FlyBallCatchChance,
		BatterPerk4_BatterAllStatsBooster_ReflexCatchChance,
		BatterPerk4_BatterAllStatsBooster_ThrownBallCatchChance,
		BatterPerk4_BatterAllStatsBooster_BatterBallHitPower,
		BatterPerk4_BatterAllStatsBooster_BallThrown,
		BatterPerk5_BatterSpeedAfterBund_MoveSpeed,
		PitcherPerk3_PitcherStaminaAndVelocity_StaminaPercentChange, //percent
		PitcherPerk3_PitcherStaminaAndVelocity_Duration,//percent
		BatterPerk6_BatterPowerAndContactBooster_BatterPitchAngleInfluenceMin,
		BatterPerk6_BatterPowerAndContactBooster_BatterPitchAngleInfluenceMax,
		BatterPerk6_BatterPowerAndContactBooster_BattersInfluence,
		BatterPerk6_BatterPowerAndContactBooster_BatterBallHitPower,
		BatterPerk6_BatterPowerAndContactBooster_BallThrown,
		PitcherPerk4_PitcherStaminaBooster_StaminaPercentChance,
		PitcherPerk4_PitcherStaminaBooster_StaminaPercentChange,
		BatterPerk7_BatterFieldingAndSpeedBooster_OutfieldReactionTime,
		BatterPerk7_BatterFieldingAndSpeedBooster_InfieldReactionTime,
		BatterPerk7_BatterFieldingAndSpeedBooster_BuntReactionTime,
		BatterPerk7_BatterFieldingAndSpeedBooster_FlyballCatchChance,
		BatterPerk7_BatterFieldingAndSpeedBooster_ThrownBallCatchChance,
		BatterPerk7_BatterFieldingAndSpeedBooster_ReflexCatchChance,
		BatterPerk7_BatterFieldingAndSpeedBooster_MoveSpeed,
		BatterPerk8_BatterFieldingAndContactBooster_OutfieldReactionTime,
		BatterPerk8_BatterFieldingAndContactBooster_InfieldReactionTime,
		BatterPerk8_BatterFieldingAndContactBooster_BuntReactionTime,
		BatterPerk8_BatterFieldingAndContactBooster_FlyBallCatchChance,
		BatterPerk8_BatterFieldingAndContactBooster_ReflexCatchChance,
		BatterPerk8_BatterFieldingAndContactBooster_ThrownBallCatchChance,
		BatterPerk8_BatterFieldingAndContactBooster_BatterPitchAngleInfluenceMin,
		BatterPerk8_BatterFieldingAndContactBooster_BatterPitchAngleInfluenceMax,
		BatterPerk8_BatterFieldingAndContactBooster_BattersInfluence,
		PitcherPerk5_PitcherFieldingAndControlBooster_OutfieldReactionTime,
		PitcherPerk5_PitcherFieldingAndControlBooster_InfieldReactionTime,
		PitcherPerk5_PitcherFieldingAndControlBooster_BuntReactionTime,
		PitcherPerk5_PitcherFieldingAndControlBooster_FlyBallCatchChance,
		PitcherPerk5_PitcherFieldingAndControlBooster_ReflexCatchChance,
		PitcherPerk5_PitcherFieldingAndControlBooster_MissBarStart,
		PitcherPerk5_PitcherFieldingAndControlBooster_MissBarEnd,
		PitcherPerk5_PitcherFieldingAndControlBooster_PerfectBarStart,
		PitcherPerk5_PitcherFieldingAndControlBooster_PerfectBarEnd,
		PitcherPerk5_PitcherFieldingAndControlBooster_ThrownBallCatchChance,
		BatterPerk9_BatterTeamContactBooster_BatterPitchAngleInfluenceMin,
		BatterPerk9_BatterTeamContactBooster_BatterPitchAngleInfluenceMax,
		BatterPerk9_BatterTeamContactBooster_BattersInfluence,
        /*********** SPECIFIC FIELDIN SPEED PER METER VALUES ********************************/
        BatterPerk1_BatterSpeedBooster_FieldingSpeed,
        BatterPerk3_BatterFieldingBooster_FieldingSpeed,
        BatterPerk4_BatterAllStatsBooster_FieldingSpeed,
        BatterPerk7_BatterFieldingAndSpeedBooster_FieldingSpeed,
        BatterPerk8_BatterFieldingAndContactBooster_FieldingSpeed,
		PitcherPerk5_PitcherFieldingAndControlBooster_FieldingSpeed,
        BatterPerk11_BatterSweetSpotSpeedBooster_MoveSpeed,
		BatterPerk2_BatterContactBooster_RegularOptimalAngle,
		BatterPerk4_BatterAllStatsBooster_RegularOptimalAngle,
		BatterPerk6_BatterPowerAndContactBooster_RegularOptimalAngle,
		BatterPerk8_BatterFieldingAndContactBooster_RegularOptimalAngle,
		BatterPerk10_BatterSpeedContactAndPowerBooster_MoveSpeed,
		BatterPerk10_BatterSpeedContactAndPowerBooster_BatterPitchAngleInfluenceMin,
		BatterPerk10_BatterSpeedContactAndPowerBooster_BatterPitchAngleInfluenceMax,
		BatterPerk10_BatterSpeedContactAndPowerBooster_BattersInfluence,
		BatterPerk10_BatterSpeedContactAndPowerBooster_BatterBallHitPower,
		BatterPerk10_BatterSpeedContactAndPowerBooster_BallThrown,
		PitcherPerk6_PitcherFieldingStaminaBooster_BuntReactionTime,
		PitcherPerk6_PitcherFieldingStaminaBooster_FieldingSpeed,
		PitcherPerk6_PitcherFieldingStaminaBooster_FlyBallCatchChance,
		PitcherPerk6_PitcherFieldingStaminaBooster_InfieldReactionTime,
		PitcherPerk6_PitcherFieldingStaminaBooster_OutfieldReactionTime,
		PitcherPerk6_PitcherFieldingStaminaBooster_ReflexCatchChance,
		PitcherPerk6_PitcherFieldingStaminaBooster_ThrownballCatchChance,




		/// <summary>
		/// COUNT is 96: 72 members before the fielding-speed block and 24 from it up to
		/// PitcherPerk6_PitcherFieldingStaminaBooster_ThrownballCatchChance (95).
		/// </summary>
		COUNT
    };

    /// <summary>
    /// All is 3, after Basic, Tactical and Strategic, so a loop that stops before All visits each
    /// real category once.
    /// </summary>
    public enum PerkCategory
    {
        Basic,
        Tactical,
        Strategic,
        All
    }

    public enum PerkTab
    {
        Fielding,
        Batting,
        Running,
        Strategic,
        Pitching,
    }

    #endregion //AthletePerkRelated

    #region GameFlow

    public enum PVEStartMode
    {
        Batting,
        Pitching,
        Random
    }

    #endregion //GameFlow
}
