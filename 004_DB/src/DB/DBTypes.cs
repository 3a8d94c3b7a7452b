/*
 * Declares plain data records for game content: clubs and their lineups, uniforms, perks, icons
 * and emotes, athlete looks, rewards, and home run derby and royal bash settings. Each type holds
 * only public fields and no behaviour, so whatever fills them decides what their values may be.
 * Every record except the two Global classes has a nested ID enum as its typed key. Records point
 * at one another through these keys, for example ClubsAthlete and ClubsPerk naming a Club.ID and
 * filling positions with Athlete.ID or PerkTypes values.
 */
using System;
using System.Runtime.CompilerServices;
using Newtonsoft.Json.Linq;

namespace DB {
	public class TeamStageReward {
	    /// <summary>
	    /// An enum with no named members works as a distinct key type: any int can be cast to it,
	    /// its default is 0, and it cannot be swapped with another record's ID without an explicit
	    /// cast. The other empty ID enums below work the same way.
	    /// </summary>
	    public enum ID { }
	    public ID m_id;
	    public Leagues        m_league;
	    public Athlete.ID     m_athleteId;
	    /// <summary>
	    /// Unsigned, so an order value cannot be negative.
	    /// </summary>
	    public uint           m_order;
    }

	public class Perk {
	    public enum ID { }
	    public ID m_id;
	    public PerkTypes    m_perkType;
	    /// <summary>
	    /// Typed as Athlete.ID despite its name, so it holds an athlete key rather than text.
	    /// </summary>
	    public Athlete.ID   m_athleteName;
	    /// <summary>
	    /// Each star step has its own price field instead of one value scaled per step.
	    /// </summary>
	    public Int32        m_perk1to2StarsPrice;
	    public Int32        m_perk2to3StarsPrice;
	    public string       m_name;
	    public string       m_description;
	    /// <summary>
	    /// Three bonuses, XY, XX and YY, each with one value for each of levels 1 to 3, nine fields
	    /// in all.
	    /// </summary>
	    public Int32        m_bonusXY_lv1;
	    public Int32        m_bonusXY_lv2;
	    public Int32        m_bonusXY_lv3;
	    public Int32        m_bonusXX_lv1;
	    public Int32        m_bonusXX_lv2;
	    public Int32        m_bonusXX_lv3;
	    public Int32        m_bonusYY_lv1;
	    public Int32        m_bonusYY_lv2;
	    public Int32        m_bonusYY_lv3;
	    public string       m_iconFrame;
    }

	/// <summary>
	/// Holds the home run derby settings as one record with no ID of its own, unlike the keyed
	/// records in this file.
	/// </summary>
	public class GlobalHomeRunDerbyConfi {
	    public Athlete.ID   m_pitcher;
	    public Athlete.ID   m_catcher;
        public Single       m_hitPowerMultiplier;
	    public Int32        m_streakMultiplier;
	    public Int32        m_maxStreakMultiplier;
	    /// <summary>
	    /// The time limit and its three warning thresholds are unsigned, so none can be negative;
	    /// no unit is fixed here.
	    /// </summary>
	    public UInt32       m_timeLimit;
	    public UInt32       m_minutesWarning;
	    public UInt32       m_secondsWarning;
	    public UInt32       m_timeAlmostUpWarning;
        public Single       m_deviationChanceX;
	    public Single       m_deviationChanceY;
	    /// <summary>
	    /// Each limit has a matching warning field: m_pitchesLeftWarning goes with m_pitchLimit and
	    /// m_swingsLeftWarning with m_swingLimit.
	    /// </summary>
	    public Int32        m_pitchesLeftWarning;
	    public Int32        m_pitchLimit;
	    public Int32        m_swingsLeftWarning;
	    public Int32        m_swingLimit;
        public Int32        m_maxHitTargetCount;
	    public Single       m_minDistanceForCameraSwitch;
	    public Single       m_maxFoulTime;
	    public Int32        m_bonusBallCount;
        public Single       m_bonusBallScoreMultiplier;
	    public Int32        m_minSwingsBetweenBonusBalls;
	    public bool         m_alwaysResetData;
	    /// <summary>
	    /// Paired above/below rank counts, one pair for high scores and one for the threshold case,
	    /// all unsigned.
	    /// </summary>
	    public UInt32       m_highScoreRanksAbove;
        public UInt32       m_highScoreRanksBelow;
	    public UInt32       m_losingStreakThreshold;
	    public UInt32       m_losingStreakScoreBelow;
	    public UInt32       m_thresholdRanksAbove;
        public UInt32       m_thresholdRanksBelow;
	    public string       m_bneHighScoreLeaderboardId;
	    public string       m_highScoreLeaderboardId;
    }

	/// <summary>
	/// Each entry carries its own round number together with that round's limits and player counts.
	/// </summary>
	public class RoyalBashConfi {
	    public enum ID { }
	    public ID m_id;
	    public Int32         m_round;
	    public Athlete.ID    m_pitcher;
	    public Athlete.ID    m_catcher;
        public Int32         m_timeLimit;
	    public Int32         m_swingLimit;
	    /// <summary>
	    /// A count of players, not an athlete key; m_minPlayers and m_maxPlayers bound the player
	    /// count.
	    /// </summary>
	    public Int32         m_playersToRemove;
	    public Int32         m_minPlayers;
        public Int32         m_maxPlayers;
	    public Int32         m_roundResultsScreenTime;
	    public Int32         m_superTargets;
    }

	public partial class Club {	
	    /// <summary>
	    /// None is 0 and so is the default of an unset field; the four dream teams take values -1
	    /// to -4, apart from None and from any non-negative key, and INVALID is int.MinValue, below
	    /// all of them.
	    /// </summary>
	    public enum ID { None, DREAM_TEAM_1 = -1, DREAM_TEAM_2 = -2, DREAM_TEAM_3 = -3, DREAM_TEAM_4 = -4, INVALID = int.MinValue }
	    public ID m_id;
	    public string           m_name;
        public string           m_shortName;
        public string           m_screenName;
	    public string           m_iconSprite;
	    public string           m_logoFrame;
	    public Int32            m_capFrame;
        public bool             m_isPlayableTeam;
	    public CareerVsArcade   m_careerOrArcade;
	    public Athlete.ID       m_captain;
        public PathID           m_avatarFolder;
		public bool             m_selectableTeam;
		public FileID           m_avatarFile;
	    public FileID           m_batterAvatarFile;
	    public Color.ID         m_colorUI;
        public Color.ID         m_crowdShirt;
        public Color.ID         m_crowdHat;
        public Color.ID         m_backNumberColor;
        public Color.ID         m_backNumberOutlineColor;
        public AthleteCustomizationElement.ID   m_glove;
        public string           m_gloveMesh;
	    public string           m_gloveNormalMap;
	    public string           m_catcherGearMeshRight;
	    public string           m_catcherGearMeshLeft;
        public AthleteCustomizationElement.ID   m_battersHelmet;
        public string           m_capTexture;
	    public string           m_homeUniformTexture;
	    public string           m_awayUniformTexture;
	    public string           m_capMesh;
	    public string           m_capNormalMap;
	    public bool             m_longPantsOnly;
	    public Stadium.ID       m_stadiumId;
	    public FileID           m_background;
        /// <summary>
        /// Shares the Rivals type with Rival.m_name, which links a club to its Rival entry.
        /// </summary>
        public Rivals           m_rival;
        public string           m_strengths;
    }

	/// <summary>
	/// Maps a Rivals value to the Club.ID of the opposing club.
	/// </summary>
	public class Rival {
	    public enum ID { }
	    public ID m_id;
	    public Rivals        m_name;
	    public Club.ID       m_rival;
    }

	public class EmoteGroup {
	    public enum ID { }
	    public ID m_id;
	    /// <summary>
	    /// Stored as an Int32 here, not as text.
	    /// </summary>
	    public Int32         m_name;
	    public Club.ID       m_club;
	    public Emotes        m_emote;
	    public Side          m_side;
    }

	public class HelmetTexture {
	    public enum ID { }
	    public ID m_id;
	    /// <summary>
	    /// A separate string field from the enum key m_id above; C# is case sensitive, so the two
	    /// names do not clash. ClubIconTexture uses the same pair.
	    /// </summary>
	    public string        m_iD;
	    public AthleteCustomizationElement.ID   m_helmet;
	    public Club.ID       m_club;
	    public string        m_texture;
    }

	public class ClubIconTexture {
	    public enum ID { }
	    public ID m_id;
	    public string        m_iD;
	    public AthleteCustomizationElement.ID   m_element;
	    public Club.ID       m_club;
	    public PathID        m_path;
	    public string        m_icon;
    }

	/// <summary>
	/// One entry per uniform, tied to a club by m_clubName, with home and away textures and number
	/// colours.
	/// </summary>
	public class ClubsUniform {
	    public enum ID { }
	    public ID m_id;
	    public string            m_name;
        public Club.ID           m_clubName;
	    /// <summary>
	    /// Marks which of a club's uniforms is the default.
	    /// </summary>
	    public bool              m_isDefaultUniform;
        public bool              m_isFemale;
        public PathID            m_path;
        public string            m_fileName;
	    public string            m_textureHome;
	    public string            m_textureAway;
	    public Color.ID          m_numberColourHome;
        public Color.ID          m_numberColourAway;
        public Color.ID          m_numberColourHomeOutline;
        public Color.ID          m_numberColourAwayOutline;
    }

	/// <summary>
	/// Gives one perk type per field position, thirteen in all with three relief pitchers, for one
	/// combination of club, game mode and league.
	/// </summary>
	public class ClubsPerk {
	    public enum ID { }
	    public ID m_id;
	    public Club.ID       m_clubName;
	    public GameMode      m_gameMode;
	    public Leagues       m_league;
	    public PerkTypes     m_catcher;
	    public PerkTypes     m_firstBase;
	    public PerkTypes     m_secondBase;
	    public PerkTypes     m_thirdBase;
	    public PerkTypes     m_shortStop;
        public PerkTypes     m_leftField;
  	    public PerkTypes     m_rightField;
        public PerkTypes     m_centerField;
        public PerkTypes     m_designatedHitter;
	    public PerkTypes     m_pitcher;
	    public PerkTypes     m_reliefPitcher1;
	    public PerkTypes     m_reliefPitcher2;
	    public PerkTypes     m_reliefPitcher3;
    }

	public class AthletesVisua {
	    public enum ID { }
	    public ID m_id;
	    public Athlete.ID        m_nameAthlete;
        /// <summary>
        /// Stored as a string here, while ClubsUniform keeps a field of the same name as a bool.
        /// </summary>
        public string            m_isFemale;
        public Color.ID          m_eyeColor;
        public Color.ID          m_hairColor;
        public SkinType.ID       m_skin;
        public Color.ID          m_fiveOclockShadowColor;
	    public string            m_fiveOclockShadowOverlay;
	    public string            m_tattoo;
	    public Color.ID          m_tattooColor;
	    public string            m_dirt;
	    public Color.ID          m_dirtColor;
        public AthleteCustomizationElement.ID    m_defaultBat;
        public AthleteCustomizationElement.ID    m_cleatOverlay;
	    public string            m_headMesh;
	    public string            m_headNormalMap;
	    public string            m_moleOverlay;
	    public Color.ID          m_moleColor;
	    public string            m_eyeOverlay;
        public AthleteCustomizationElement.ID    m_eyeBlackOverlay;
	    public string            m_eyebrowOverlay;
	    public string            m_facialHairOverlay;
	    public string            m_beardMesh;
	    public string            m_beardNormalMap;
	    public string            m_beardModulator;
	    public string            m_hairMesh;
	    public string            m_hairModulator;
	    public string            m_hairNormalMap;
        public AthleteCustomizationElement.ID    m_sleeves;
        public string            m_sunglassesMesh;
	    /// <summary>
	    /// Sunglasses and cap offsets are each split into three float fields, one per axis.
	    /// </summary>
	    public Single            m_sunglassesOffsetX;
	    public Single            m_sunglassesOffsetY;
	    public Single            m_sunglassesOffsetZ;
	    public Single            m_capOffsetX;
	    public Single            m_capOffsetY;
	    public Single            m_capOffsetZ;
        public AthleteCustomizationElement.ID    m_pantType;
        public AthleteCustomizationElement.ID    m_mitt;
	    public AthleteBodyType   m_bodyType;
    }

	public class Reward {
	    public enum ID { }
	    public ID m_id;
	    public string        m_rewardId;
	    /// <summary>
	    /// A signed experience threshold; a single reward can name up to three athletes.
	    /// </summary>
	    public Int32         m_experienceNeeded;
	    public Athlete.ID    m_athleteId;
	    public Athlete.ID    m_athleteId2;
	    public Athlete.ID    m_athleteId3;
        /// <summary>
        /// Seven separate unsigned point amounts, one per skill.
        /// </summary>
        public UInt32        m_fieldingPointsReward;
        public UInt32        m_battingPowerPointsReward;
        public UInt32        m_battingMechanicsPointsReward;
        public UInt32        m_speedPointsReward;
        public UInt32        m_pitchVelocityPointsReward;
        public UInt32        m_pitchStaminaPointsReward;
        public UInt32        m_pitchControlPointsReward;
    }

	public class HomeRunDerbyBatterSelection {
	    public enum ID { }
	    public ID m_id;
	    /// <summary>
	    /// Places an athlete from a club into one numbered slot.
	    /// </summary>
	    public Int32         m_slotIndex;
	    public Athlete.ID    m_athleteId;
	    public Club.ID       m_club;
    }

	/// <summary>
	/// Holds umpire settings as one record with no ID of its own.
	/// </summary>
	public class GlobalUmpireClientEmulationConfi {
	    public Club.ID           m_umpireClub;
	    public Single            m_ballDodgeRadius;
        public Single            m_ballDodgeHeight;
	    public Single            m_closeCallDistance;
	    public Single            m_closeCallTime;
	    public Athlete.ID        m_athleteForUmpire;
	    /// <summary>
	    /// Four umpire positions, home and first to third base, each given as an UmpiresVisua key.
	    /// </summary>
	    public UmpiresVisua.ID   m_homeUmpire;
	    public UmpiresVisua.ID   m_firstUmpire;
	    public UmpiresVisua.ID   m_secondUmpire;
        public UmpiresVisua.ID   m_thirdUmpire;
    }

	/// <summary>
	/// One lineup per club: each position holds an athlete key, and each batting position also
	/// holds a bat order.
	/// </summary>
	public class ClubsAthlete {	
	    public enum ID { }
	    public ID m_id;
	    public Club.ID       m_clubName;
	    public Athlete.ID    m_catcher;
	    /// <summary>
	    /// Unsigned, so no bat order can be negative; the nine batting positions from catcher to
	    /// designated hitter each carry one.
	    /// </summary>
	    public UInt32        m_catcherBatOrder;
	    public Athlete.ID    m_firstBase;
        public UInt32        m_firstBaseBatOrder;
        public Athlete.ID    m_secondBase;
        public UInt32        m_secondBaseBatOrder;
        public Athlete.ID    m_thirdBase;
        public UInt32        m_thirdBaseBatOrder;
        public Athlete.ID    m_shortStop;
        public UInt32        m_shortStopBatOrder;
        public Athlete.ID    m_leftField;
        public UInt32        m_leftFieldBatOrder;
        public Athlete.ID    m_centerField;
        public UInt32        m_centerFieldBatOrder;
        public Athlete.ID    m_rightField;
        public UInt32        m_rightFieldBatOrder;
        public Athlete.ID    m_designatedHitter;
        public UInt32        m_designatedHitterBatOrder;
        /// <summary>
        /// The pitcher, the three relief pitchers and the two base coaches have no bat order field.
        /// </summary>
        public Athlete.ID    m_pitcher;
	    public Athlete.ID    m_reliefPitcher1;
	    public Athlete.ID    m_reliefPitcher2;
	    public Athlete.ID    m_reliefPitcher3;
        public Athlete.ID    m_firstBaseCoach;
        public Athlete.ID    m_thirdBaseCoach;
    }
}
