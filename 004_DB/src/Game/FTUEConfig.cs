/*
 * Holds the editable settings for a scripted first-time match as one engine component: which
 * stadium, clubs and athletes to load, a preset scoreboard for each side, and tuning for two
 * phases, one where the player pitches and one where the player bats. The properties are grouped
 * for an editor by the category strings declared at the top. Several of them take their allowed
 * values from dictionary properties named in ChoiceAttribute, and the per-inning score fields
 * carry VisibleIfAttribute tied to HasNInnings flags that InningsCount drives. Each phase also
 * carries ball and athlete motion point lists built from the nested data classes, where every
 * point pairs a Vector3 position with a float time.
 */
using Ixtarex.Aspects;
using DB;
using Ixtarex.Engine;
using Game;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Ixtarex.Util;


namespace Game
{
    /// <summary>
    /// Derives from the engine Component type and also implements IFastAccess, whose SetFastValue
    /// member is implemented explicitly just below.
    /// </summary>
    public class FTUEConfig : Ixtarex.Engine.Component, IFastAccess
    {
        /// <summary>
        /// Explicit interface implementation, so callers reach it only through an IFastAccess
        /// reference, never through a variable typed as FTUEConfig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
        /// <summary>
        /// Group names used by CategoryAttribute below. The two-digit prefixes run from 01 to 09,
        /// so sorting the groups as text gives setup, the two team data states, then phase 1 and
        /// phase 2, each followed by its motion point groups. Changing one of these strings moves
        /// every property tagged with it into a different group.
        /// </summary>
        protected const string SETUP_CATEGORY_ID = "01. Initialisation Options";
        protected const string PLAYERTEAM_DATASTATE_CATEGORY_ID = "02. Initialisation Player Team Data State";
        protected const string AITEAM_DATASTATE_CATEGORY_ID = "03. Initialisation AI Team Data State";
        protected const string PHASE1_CATEGORY_ID = "04. Phase 1 - Player Pitching";
        protected const string PHASE1_BALLMOTIONPOINTS_CATEGORY_ID = "05. Phase 1 - Player Pitching - Ball Motion Points";
        protected const string PHASE1_ATHLETEMOTIONPOINTS_CATEGORY_ID = "06. Phase 1 - Player Pitching - Athlete Motion Points";
        protected const string PHASE2_CATEGORY_ID = "07. Phase 2 - Player Batting";
        protected const string PHASE2_BALLMOTIONPOINTS_CATEGORY_ID = "08. Phase 2 - Player Batting - Ball Motion Points";
        protected const string PHASE2_ATHLETEMOTIONPOINTS_CATEGORY_ID = "09. Phase 2 - Player Batting - Athlete Motion Points";
        /// <summary>
        /// Defaults to false and is paired with the hidden IsPerformingFTUE property.
        /// </summary>
        bool _IsPerformingFTUE = false;
        string _AIOpponentNameLocId;
        DB.Stadium.ID _StadiumToLoad;
        DB.Club.ID _PlayerTeam;
        DB.Athlete.ID _PlayerTeamPitcher;
        DB.Athlete.ID _PlayerTeamBatter;
        DB.Club.ID _AITeam;
        DB.Athlete.ID _AITeamPitcher;
        DB.Athlete.ID _AITeamBatter;
        float _BatLength;
        /// <summary>
        /// Starts at 1, which makes every HasNInnings flag false, so a fresh component marks only
        /// the inning 1 score fields of each side as visible.
        /// </summary>
        int _InningsCount = 1;
        int _HitsAttributedToPlayerTeam;
        int _ErrorsAttributedToPlayerTeam;
        /// <summary>
        /// One score per inning for the player side, all defaulting to 0. Field N pairs with the
        /// InningNPlayerTeamScore property, which is marked visible only while InningsCount is at
        /// least N.
        /// </summary>
        int _Inning1PlayerTeamScore = 0;
        int _Inning2PlayerTeamScore = 0;
        int _Inning3PlayerTeamScore = 0;
        int _Inning4PlayerTeamScore = 0;
        int _Inning5PlayerTeamScore = 0;
        int _Inning6PlayerTeamScore = 0;
        int _Inning7PlayerTeamScore = 0;
        int _Inning8PlayerTeamScore = 0;
        int _Inning9PlayerTeamScore = 0;
        int _HitsAttributedToAITeam;
        int _ErrorsAttributedToAITeam;
        /// <summary>
        /// AI-side counterpart of the player inning scores: same defaults of 0, and the same
        /// visibility rule through the HasNInnings flags.
        /// </summary>
        int _Inning1AITeamScore = 0;
        int _Inning2AITeamScore = 0;
        int _Inning3AITeamScore = 0;
        int _Inning4AITeamScore = 0;
        int _Inning5AITeamScore = 0;
        int _Inning6AITeamScore = 0;
        int _Inning7AITeamScore = 0;
        int _Inning8AITeamScore = 0;
        int _Inning9AITeamScore = 0;
        /// <summary>
        /// Count state for phase 1, where the player pitches. The strikes, balls and outs all
        /// default to 0, and phase 2 keeps its own separate set of three.
        /// </summary>
        int _Phase1CurrentStrikes = 0;
        int _Phase1CurrentBalls = 0;
        int _Phase1CurrentOuts = 0;
        /// <summary>
        /// Both sizes are fractions, and the RangeAttribute on their properties keeps them within 0
        /// to 1. The default perfect size of 0.1 is the smaller of the two, against 0.25 for the
        /// good size.
        /// </summary>
        float _PerfectPitchQTESize = 0.1f;
        float _GoodPitchQTESize = 0.25f;
        RoundOutcome _Phase1RoundOutcome = RoundOutcome.Pitch_Ball;
        float _PitchMinigameBarTweenTime = 3.5f;
        /// <summary>
        /// Phase 1 has the AI batting, so the hit kind and the bat section for that phase belong to
        /// the AI batter. Their defaults are Pop and Good.
        /// </summary>
        BallHitType _AIBatterBallHitType = BallHitType.Pop;
        BatHitSections _AIBatHitSection = BatHitSections.Good;
        /// <summary>
        /// Phase 1 holds a single ball motion point set but a list of athlete sets. That way
        /// several athletes, each tagged by its own Role, can carry separate point lists for the
        /// same phase.
        /// </summary>
        BallMotionPointsData _BallMotionPointsConfigPhase1;
        List<AthleteMotionPointsData> _AthleteMotionPointsConfigPhase1;
        int _Phase2CurrentStrikes = 0;
        int _Phase2CurrentBalls = 0;
        int _Phase2CurrentOuts = 0;
        /// <summary>
        /// Phase 2 mirrors phase 1 with the sides swapped. The player bats, so the hit kind and
        /// section belong to the player batter, while the AI pitcher gets the pitch type, target
        /// and delay settings.
        /// </summary>
        BallHitType _PlayerBatterBallHitType = BallHitType.Pop;
        BatHitSections _PlayerBatHitSection = BatHitSections.Good;
        PitchTypes _AIPitcherPitchType = PitchTypes.FourSeamFastball;
        RoundOutcome _Phase2RoundOutcome = RoundOutcome.Pitch_Ball;
        /// <summary>
        /// Target coordinates default to 0,0. Their properties carry no RangeAttribute, so no bound
        /// is declared for either axis.
        /// </summary>
        int _AIPitcherTargetHorizontalCoord = 0;
        int _AIPitcherTargetVerticalCoord = 0;
        float _AIPitcherPitchDelaySeconds = 0.125f;
        BallMotionPointsData _BallMotionPointsConfigPhase2;
        List<AthleteMotionPointsData> _AthleteMotionPointsConfigPhase2;
        /// <summary>
        /// Browsable(false) keeps this property out of designer property grids, so the flag is set
        /// from code and is not offered for editing.
        /// </summary>
        [Browsable(false)]
        public bool IsPerformingFTUE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// Source of choices for StadiumToLoad. ChoiceAttribute names this property by a plain
        /// string, so renaming it without updating that string breaks the link, unlike
        /// VisibleIfAttribute, which uses nameof and follows renames.
        /// </summary>
        [Browsable(false)]
        [EditorOnly]
        public Dictionary<string, Stadium.ID> StadiumOptions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
        /// <summary>
        /// Shared by PlayerTeam and AITeam through ChoiceAttribute, so both sides pick from the
        /// same club list.
        /// </summary>
        [Browsable(false)]
        [EditorOnly]
        public Dictionary<string, Club.ID> ClubOptions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
        /// <summary>
        /// These are the choice sources for the four athlete slots, one dictionary per side and
        /// role. AvailableAIPitchers feeds AITeamPitcher, AvailablePlayerPitchers feeds
        /// PlayerTeamPitcher, and the two batter dictionaries feed the matching batter slots by the
        /// same string-name link.
        /// </summary>
        [Browsable(false)]
        [EditorOnly]
        public Dictionary<string, Athlete.ID> AvailableAIPitchers
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
        [Browsable(false)]
        [EditorOnly]
        public Dictionary<string, Athlete.ID> AvailablePlayerPitchers
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
        [Browsable(false)]
        [EditorOnly]
        public Dictionary<string, Athlete.ID> AvailableAIBatters
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
        [Browsable(false)]
        [EditorOnly]
        public Dictionary<string, Athlete.ID> AvailablePlayerBatters
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
        /// <summary>
        /// The eight HasNInnings flags each compare _InningsCount with N using &gt;=. For example,
        /// InningsCount 3 makes HasTwoInnings and HasThreeInnings true and HasFourInnings through
        /// HasNineInnings false, so the inning 2 and 3 fields show and the inning 4 to 9 fields
        /// hide. A count below 2 makes them all false, and a count of 9 or more makes them all
        /// true.
        /// </summary>
        [Browsable(false)]
        [EditorOnly]
        public bool HasTwoInnings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _InningsCount >= 2; }
        }
        [Browsable(false)]
        [EditorOnly]
        public bool HasThreeInnings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _InningsCount >= 3; }
        }
        [Browsable(false)]
        [EditorOnly]
        public bool HasFourInnings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _InningsCount >= 4; }
        }
        [Browsable(false)]
        [EditorOnly]
        public bool HasFiveInnings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _InningsCount >= 5; }
        }
        [Browsable(false)]
        [EditorOnly]
        public bool HasSixInnings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _InningsCount >= 6; }
        }
        [Browsable(false)]
        [EditorOnly]
        public bool HasSevenInnings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _InningsCount >= 7; }
        }
        [Browsable(false)]
        [EditorOnly]
        public bool HasEightInnings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _InningsCount >= 8; }
        }
        [Browsable(false)]
        [EditorOnly]
        public bool HasNineInnings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _InningsCount >= 9; }
        }
        /// <summary>
        /// Get-only, so callers can read the array reference but cannot replace it. The int
        /// elements can still be written through that reference.
        /// </summary>
        public int[] PlayerTeamInningScores
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
        public int[] AITeamInningScores
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
        /// <summary>
        /// The setup group starts here. The opponent name takes a free string with no choice list,
        /// unlike the ID properties that follow.
        /// </summary>
        [CategoryAttribute(SETUP_CATEGORY_ID)]
        public string AIOpponentNameLocId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// Offers only the entries of StadiumOptions as choices, found through the string name
        /// given to ChoiceAttribute.
        /// </summary>
        [CategoryAttribute(SETUP_CATEGORY_ID)]
        [ChoiceAttribute("StadiumOptions")]
        public Stadium.ID StadiumToLoad
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(SETUP_CATEGORY_ID)]
        [ChoiceAttribute("ClubOptions")]
        public Club.ID PlayerTeam
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(SETUP_CATEGORY_ID)]
        [ChoiceAttribute("AvailablePlayerPitchers")]
        public Athlete.ID PlayerTeamPitcher
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(SETUP_CATEGORY_ID)]
        [ChoiceAttribute("AvailablePlayerBatters")]
        public Athlete.ID PlayerTeamBatter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// Uses the same ClubOptions source as PlayerTeam, so both clubs come from one list.
        /// </summary>
        [CategoryAttribute(SETUP_CATEGORY_ID)]
        [ChoiceAttribute("ClubOptions")]
        public Club.ID AITeam
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(SETUP_CATEGORY_ID)]
        [ChoiceAttribute("AvailableAIPitchers")]
        public Athlete.ID AITeamPitcher
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(SETUP_CATEGORY_ID)]
        [ChoiceAttribute("AvailableAIBatters")]
        public Athlete.ID AITeamBatter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// A free float with no RangeAttribute, so no bounds are declared for the bat length.
        /// </summary>
        [CategoryAttribute(SETUP_CATEGORY_ID)]
        public float BatLength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// RangeAttribute declares 1 to 9, matching the nine inning score fields per side. The
        /// setter stores the value exactly as given, so code that sets it directly is not held to
        /// that range.
        /// </summary>
        [CategoryAttribute(SETUP_CATEGORY_ID)]
        [RangeAttribute(1f, 9f)]
        public int InningsCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Writing _InningsCount is what flips the HasNInnings flags, and with them which
                // inning score fields are marked visible.
                _InningsCount = value;
            }
        }
        [CategoryAttribute(PLAYERTEAM_DATASTATE_CATEGORY_ID)]
        public int HitsAttributedToPlayerTeam
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(PLAYERTEAM_DATASTATE_CATEGORY_ID)]
        public int ErrorsAttributedToPlayerTeam
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// Inning 1 has no VisibleIfAttribute, so it stays shown for any InningsCount. Innings 2 to
        /// 9 are each gated by the flag for their number.
        /// </summary>
        [CategoryAttribute(PLAYERTEAM_DATASTATE_CATEGORY_ID)]
        public int Inning1PlayerTeamScore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(PLAYERTEAM_DATASTATE_CATEGORY_ID)]
        [VisibleIfAttribute(nameof(HasTwoInnings))]
        public int Inning2PlayerTeamScore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(PLAYERTEAM_DATASTATE_CATEGORY_ID)]
        [VisibleIfAttribute(nameof(HasThreeInnings))]
        public int Inning3PlayerTeamScore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(PLAYERTEAM_DATASTATE_CATEGORY_ID)]
        [VisibleIfAttribute(nameof(HasFourInnings))]
        public int Inning4PlayerTeamScore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(PLAYERTEAM_DATASTATE_CATEGORY_ID)]
        [VisibleIfAttribute(nameof(HasFiveInnings))]
        public int Inning5PlayerTeamScore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(PLAYERTEAM_DATASTATE_CATEGORY_ID)]
        [VisibleIfAttribute(nameof(HasSixInnings))]
        public int Inning6PlayerTeamScore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(PLAYERTEAM_DATASTATE_CATEGORY_ID)]
        [VisibleIfAttribute(nameof(HasSevenInnings))]
        public int Inning7PlayerTeamScore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(PLAYERTEAM_DATASTATE_CATEGORY_ID)]
        [VisibleIfAttribute(nameof(HasEightInnings))]
        public int Inning8PlayerTeamScore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(PLAYERTEAM_DATASTATE_CATEGORY_ID)]
        [VisibleIfAttribute(nameof(HasNineInnings))]
        public int Inning9PlayerTeamScore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// Get-only and explicitly Browsable(true), so it appears in the player team group as a
        /// value that cannot be set, beside the editable per-inning scores.
        /// </summary>
        [CategoryAttribute(PLAYERTEAM_DATASTATE_CATEGORY_ID)]
        [Browsable(true)]
        public int TotalPlayerTeamScore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
        [CategoryAttribute(AITEAM_DATASTATE_CATEGORY_ID)]
        public int HitsAttributedToAITeam
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(AITEAM_DATASTATE_CATEGORY_ID)]
        public int ErrorsAttributedToAITeam
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// As on the player side, inning 1 has no visibility condition, while the AI inning 2 to 9
        /// fields below use the same HasNInnings flags.
        /// </summary>
        [CategoryAttribute(AITEAM_DATASTATE_CATEGORY_ID)]
        public int Inning1AITeamScore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(AITEAM_DATASTATE_CATEGORY_ID)]
        [VisibleIfAttribute(nameof(HasTwoInnings))]
        public int Inning2AITeamScore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(AITEAM_DATASTATE_CATEGORY_ID)]
        [VisibleIfAttribute(nameof(HasThreeInnings))]
        public int Inning3AITeamScore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(AITEAM_DATASTATE_CATEGORY_ID)]
        [VisibleIfAttribute(nameof(HasFourInnings))]
        public int Inning4AITeamScore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(AITEAM_DATASTATE_CATEGORY_ID)]
        [VisibleIfAttribute(nameof(HasFiveInnings))]
        public int Inning5AITeamScore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(AITEAM_DATASTATE_CATEGORY_ID)]
        [VisibleIfAttribute(nameof(HasSixInnings))]
        public int Inning6AITeamScore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(AITEAM_DATASTATE_CATEGORY_ID)]
        [VisibleIfAttribute(nameof(HasSevenInnings))]
        public int Inning7AITeamScore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(AITEAM_DATASTATE_CATEGORY_ID)]
        [VisibleIfAttribute(nameof(HasEightInnings))]
        public int Inning8AITeamScore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(AITEAM_DATASTATE_CATEGORY_ID)]
        [VisibleIfAttribute(nameof(HasNineInnings))]
        public int Inning9AITeamScore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// The AI counterpart of TotalPlayerTeamScore: get-only and shown in the AI team group.
        /// </summary>
        [CategoryAttribute(AITEAM_DATASTATE_CATEGORY_ID)]
        [Browsable(true)]
        public int TotalAITeamScore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
        /// <summary>
        /// The phase 1 group covers the player's pitching turn against the AI batter, so these
        /// counts, the outcome and the AI hit settings all describe that turn.
        /// </summary>
        [CategoryAttribute(PHASE1_CATEGORY_ID)]
        public int Phase1CurrentStrikes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(PHASE1_CATEGORY_ID)]
        public int Phase1CurrentBalls
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(PHASE1_CATEGORY_ID)]
        public int Phase1CurrentOuts
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// RangeAttribute limits both sizes to fractions from 0 to 1 in the editor, the same bound
        /// declared on GoodPitchQTESize below.
        /// </summary>
        [CategoryAttribute(PHASE1_CATEGORY_ID)]
        [RangeAttribute(0f, 1f)]
        public float PerfectPitchQTESize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(PHASE1_CATEGORY_ID)]
        [RangeAttribute(0f, 1f)]
        public float GoodPitchQTESize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// Defaults to Pitch_Ball from its field. Phase 2 keeps its own outcome in
        /// Phase2RoundOutcome, with the same default.
        /// </summary>
        [CategoryAttribute(PHASE1_CATEGORY_ID)]
        public RoundOutcome Phase1RoundOutcome
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(PHASE1_CATEGORY_ID)]
        public float PitchMinigameBarTweenTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(PHASE1_CATEGORY_ID)]
        public BallHitType AIBatterBallHitType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(PHASE1_CATEGORY_ID)]
        public BatHitSections AIBatHitSection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// Each motion point set gets its own category, so a phase's ball and athlete lists are
        /// edited apart from that phase's single-value settings.
        /// </summary>
        [CategoryAttribute(PHASE1_BALLMOTIONPOINTS_CATEGORY_ID)]
        public BallMotionPointsData BallMotionPointsConfigPhase1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(PHASE1_ATHLETEMOTIONPOINTS_CATEGORY_ID)]
        public List<AthleteMotionPointsData> AthleteMotionPointsConfigPhase1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// The phase 2 group covers the player batting against the AI pitcher, and it has its own
        /// strike, ball and out counts, separate from phase 1.
        /// </summary>
        [CategoryAttribute(PHASE2_CATEGORY_ID)]
        public int Phase2CurrentStrikes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(PHASE2_CATEGORY_ID)]
        public int Phase2CurrentBalls
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(PHASE2_CATEGORY_ID)]
        public int Phase2CurrentOuts
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(PHASE2_CATEGORY_ID)]
        public BallHitType PlayerBatterBallHitType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(PHASE2_CATEGORY_ID)]
        public BatHitSections PlayerBatHitSection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// Defaults to FourSeamFastball from its field.
        /// </summary>
        [CategoryAttribute(PHASE2_CATEGORY_ID)]
        public PitchTypes AIPitcherPitchType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(PHASE2_CATEGORY_ID)]
        public RoundOutcome Phase2RoundOutcome
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// Both target coordinates are ints that default to 0, and no RangeAttribute bounds them.
        /// </summary>
        [CategoryAttribute(PHASE2_CATEGORY_ID)]
        public int AIPitcherTargetHorizontalCoord
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(PHASE2_CATEGORY_ID)]
        public int AIPitcherTargetVerticalCoord
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// A float delay that defaults to 0.125. The property name gives its unit as seconds.
        /// </summary>
        [CategoryAttribute(PHASE2_CATEGORY_ID)]
        public float AIPitcherPitchDelaySeconds
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(PHASE2_BALLMOTIONPOINTS_CATEGORY_ID)]
        public BallMotionPointsData BallMotionPointsConfigPhase2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [CategoryAttribute(PHASE2_ATHLETEMOTIONPOINTS_CATEGORY_ID)]
        public List<AthleteMotionPointsData> AthleteMotionPointsConfigPhase2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// Field initializers run before the constructor body, so defaults such as an InningsCount
        /// of 1 or a PerfectPitchQTESize of 0.1 are already set when this body starts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FTUEConfig()
        {
        }
        /// <summary>
        /// Shared base for both EditorMotionPoint types: every point is a Vector3 position plus a
        /// float time.
        /// </summary>
        public class BaseMotionPointData
        {
            Vector3 _position;
            float _time;
            public Vector3 position
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }
            public float time
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }
            /// <summary>
            /// Carries VerbAttribute as well as EditorOnly, and it is the only method in these data
            /// classes marked that way.
            /// </summary>
            [EditorOnly]
            [VerbAttribute]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void CopyPositionFromGameObject()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public BaseMotionPointData()
            {
            }
        }
        /// <summary>
        /// Ball points for one phase. Each point records a Role as owner and a BallClass, in
        /// addition to the position and time it inherits.
        /// </summary>
        public class BallMotionPointsData
        {
            List<EditorMotionPoint> _BallMotionPoints;
            public List<EditorMotionPoint> ballMotionPoints
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public BallMotionPointsData()
            {
            }
            /// <summary>
            /// This is a different type from AthleteMotionPointsData.EditorMotionPoint, despite the
            /// shared name. Name it through its outer class when both types are in scope.
            /// </summary>
            public class EditorMotionPoint : BaseMotionPointData
            {
                Role _owner;
                BallClass _ballClass;
                public Role owner
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set
                    {
                    }
                }
                public BallClass ballClass
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set
                    {
                    }
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                public EditorMotionPoint()
                {
                }
            }
        }
        /// <summary>
        /// Motion points for one athlete, identified by athleteRole. Each phase config keeps a list
        /// of these, so several roles can each have their own entry.
        /// </summary>
        public class AthleteMotionPointsData
        {
            Role _athlete;
            List<EditorMotionPoint> _MotionPoints;
            public Role athleteRole
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }
            public List<EditorMotionPoint> motionPoints
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public AthleteMotionPointsData()
            {
            }
            /// <summary>
            /// Adds an ActionClass to the position and time it inherits. This is the nested type
            /// that motionPoints above refers to.
            /// </summary>
            public class EditorMotionPoint : BaseMotionPointData
            {
                ActionClass _actionClass;
                public ActionClass actionClass
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set
                    {
                    }
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                public EditorMotionPoint()
                {
                }
            }
        }
    }
}
