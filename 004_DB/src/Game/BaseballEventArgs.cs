/*
 * Groups the game's event payloads as nested classes of a container class that has no state of its
 * own. Each payload derives from GameEventArgs and is a plain set of public fields, so a sender
 * fills it with an object initializer and handlers read the fields directly. Any field the sender
 * does not set keeps its default of null, zero or false. Several payloads embed others: commentary
 * requests extend a shared base that holds the match controller and database and wrap an earlier
 * event's args, game results nest per-team results, and out args carry the hit that led to them.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Engine;

namespace Game
{
    /// <summary>
    /// Acts only as a container with no members of its own. Every payload is reached by qualifying
    /// it, as in BaseballEventArgs.OutArgs.
    /// </summary>
    public class BaseballEventArgs
    {
        /// <summary>
        /// SerializableAttribute is declared with Inherited set to false, so it marks only this
        /// class. Each payload below, including subclasses of other payloads, must carry the
        /// attribute itself to be marked.
        /// </summary>
        [Serializable]
        public class DatabaseModifiedArgs : GameEventArgs
        {
            /// <summary>
            /// The replaced database and the replacing one travel together, so a handler sees both
            /// sides of the change without keeping its own copy.
            /// </summary>
            public DB.Database oldDatabase;
            public DB.Database newDatabase;
        }

        /// <summary>
        /// Per-team counters embedded in TeamMatchResultArgs.teamMatchStats. Because it is still a
        /// GameEventArgs, the same object can also be passed anywhere that base type is expected.
        /// </summary>
        [Serializable]
        public class AggregatedStats : GameEventArgs
        {
            public int ballHits;
            public int errors;
        }

        [Serializable]
        public class OnMomentStartedArgs : GameEventArgs
        {
            public string momentName;
            /// <summary>
            /// This field is typed as an interface, so readers enumerate whatever sequence the
            /// sender assigned. A deferred query runs again on each enumeration, and whether the
            /// field serializes depends on that concrete object.
            /// </summary>
            public IEnumerable<SharedObjectId> athletesInvolvedInSequence;
        }

        [Serializable]
        public class OnPreviousToCloseCallOutMomentArgs : GameEventArgs
        {
            public float timeBeforeEvent;
        }

        [Serializable]
        public class GameStartArgs : GameEventArgs
        {
            public GameRoundSnapshot snapshot;
            public string guid;
            public bool isRunningEmbedded;
        }

        [Serializable]
        public class PlayerIdArgs : GameEventArgs
        {
            public string playerId;
        }

        [Serializable]
        public class MatchControllerArgs : GameEventArgs
        {
            /// <summary>
            /// Holds the engine's Component type, written out in full. RequestCommentaryBaseArgs
            /// carries the same field.
            /// </summary>
            public Ixtarex.Engine.Component matchControllerComponent;
        }

        /// <summary>
        /// The dictionary is keyed by DB.AchievementID, so each achievement appears at most once
        /// per payload. The field stays null until a sender assigns it.
        /// </summary>
        [Serializable]
        public class AchievementArgs : GameEventArgs
        {
            public Dictionary<DB.AchievementID, Achievement> achievements;
        }

        [Serializable]
        public class ActionPhaseArgs : GameEventArgs
        {
            public PitchAndBatResult pitchAndBatResult;
            public GameActionFlow actionPhaseResult;
        }

        /// <summary>
        /// Extends ActionPhaseArgs, so the pitch-and-bat result and the action flow come along with
        /// the flag below.
        /// </summary>
        [Serializable]
        public class ActionPhaseChangedArgs : ActionPhaseArgs
        {
            public bool actionPhaseChanged;
        }

        /// <summary>
        /// Base for every commentary request that follows. Each subclass adds the data of one game
        /// moment to the match controller component and database held here.
        /// </summary>
        [Serializable]
        public class RequestCommentaryBaseArgs : GameEventArgs
        {
            public Ixtarex.Engine.Component matchControllerComponent;
            public DB.Database database;
        }

        [Serializable]
        public class RequestAtPlateCommentaryArgs : RequestCommentaryBaseArgs
        {
            /// <summary>
            /// PitchResult and DB.PitchThrowResult are distinct types. The pitchThrowResult field
            /// below holds the latter, which is also the type of PitchResultArgs.pitchResult.
            /// </summary>
            public PitchResult pitchResult;
            public DB.PitchTypes pitchType;
            public DB.PitchThrowResult pitchThrowResult;
            public bool wasBallHit;
            public bool wasBatSwung;
            /// <summary>
            /// Embeds the whole StrikeArgs and BallCalledArgs payloads rather than copying their
            /// counts. Either one stays null unless the sender assigns it.
            /// </summary>
            public StrikeArgs strikeArgs;
            public BallCalledArgs ballCalledArgs;
            public MatchDataState matchDataState;
            public Coord pitchCoords;
            public SharedObjectId ballId;
        }

        [Serializable]
        public class ActionFlowCommentaryArgs : RequestCommentaryBaseArgs
        {
            public GameActionFlow actionFlow;
            public PitchAndBatResult pitchAndBatResults;
        }

        /// <summary>
        /// Shares OutArgs with RequestAthleteOutOnPlateCommentaryArgs. Only the class type tells
        /// the two requests apart.
        /// </summary>
        [Serializable]
        public class RequestCatchLinerCommentaryArgs : RequestCommentaryBaseArgs
        {
            public OutArgs args;
        }

        [Serializable]
        public class RequestMatchResultCommentaryArgs : RequestCommentaryBaseArgs
        {
            public GameResultArgs args;
        }

        [Serializable]
        public class RequestRoundResultCommentaryArgs : RequestCommentaryBaseArgs
        {
            /// <summary>
            /// Despite its name, this field holds a MatchDataState. The strikes and balls beside it
            /// are plain counts, the same pair that RoundResultArgs carries.
            /// </summary>
            public MatchDataState args;
            public int strikes;
            public int balls;
        }

        [Serializable]
        public class RequestInningResultCommentaryArgs : RequestCommentaryBaseArgs
        {
            public MatchDataState matchDataState;
        }

        [Serializable]
        public class RequestAthleteOutOnPlateCommentaryArgs : RequestCommentaryBaseArgs
        {
            public OutArgs args;
        }

        [Serializable]
        public class MomentStartedCommentaryArgs : RequestCommentaryBaseArgs
        {
            /// <summary>
            /// Wraps the original moment event, so commentary reads its momentName and athlete
            /// sequence through this field.
            /// </summary>
            public OnMomentStartedArgs args;
        }

        [Serializable]
        public class RequestOnPreviousToCloseCallOutCommentaryArgs : RequestCommentaryBaseArgs
        {
            public OnPreviousToCloseCallOutMomentArgs args;
        }

        [Serializable]
        public class RequestReflexCatchMomentCommentaryArgs : RequestCommentaryBaseArgs
        {
            /// <summary>
            /// Repeats ReflexCatchMomentArgs.isDiveCatch as a flat field instead of wrapping that
            /// payload, unlike most requests here.
            /// </summary>
            public bool isDiveCatch;
        }

        [Serializable]
        public class GameSnapshotArgs : GameEventArgs
        {
            public GameRoundSnapshot snapshot;
        }

        /// <summary>
        /// Bundles a start-of-round snapshot with the same pitch-and-bat result and action flow
        /// pair that ActionPhaseArgs carries, plus both team profiles as strings.
        /// </summary>
        [Serializable]
        public class GameRestorePointArgs : GameEventArgs
        {
            public GameRoundSnapshot startOfRoundSnapshot;
            public PitchAndBatResult pitchAndBatResult;
            public GameActionFlow actionPhaseResult;
            public string homeTeamProfile;
            public string awayTeamProfile;
        }

        /// <summary>
        /// The three most-valued-player slots are fixed fields rather than a collection.
        /// minorAchievements stays null unless assigned, so indexing it unassigned throws a
        /// NullReferenceException.
        /// </summary>
        [Serializable]
        public class TeamMatchResultArgs : GameEventArgs
        {
            public int trainingPointsChange;
            public SharedObjectId mostValuedPlayer1;
            public SharedObjectId mostValuedPlayer2;
            public SharedObjectId mostValuedPlayer3;
            public AggregatedStats teamMatchStats;
            public string teamPlayerID;
            public int[] minorAchievements;
        }

        /// <summary>
        /// Nests one TeamMatchResultArgs per side, each with its own AggregatedStats, so
        /// serializing this object carries that whole graph.
        /// </summary>
        [Serializable]
        public class GameResultArgs : GameEventArgs
        {
            public Result result;
            public bool conceded;
            public TeamMatchResultArgs homeTeamResult;
            public TeamMatchResultArgs awayTeamResult;
            public TeamDataState homeTeamDataState;
            public TeamDataState awayTeamDataState;
            public MatchDataState matchDataState;
        }

        [Serializable]
        public class RoundResultArgs : GameEventArgs
        {
            public int balls;
            public int strikes;
        }

        [Serializable]
        public class InningResultArgs : GameEventArgs
        {
            public MatchDataState matchDataState;
        }

        [Serializable]
        public class BallArgs : GameEventArgs
        {
            public SharedObjectId ballId;
            public BallDataState currentState;
            public SharedObjectId actor;
        }

        [Serializable]
        public class PitchResultArgs : GameEventArgs
        {
            /// <summary>
            /// Typed DB.PitchThrowResult despite the name pitchResult. It is not the PitchResult
            /// type.
            /// </summary>
            public DB.PitchThrowResult pitchResult;
        }

        [Serializable]
        public class ManualBallHitArgs : GameEventArgs
        {
            public BallHitType ballHitType;
            public bool isFoulBall;
        }

        [Serializable]
        public class BatSwingArgs : GameEventArgs
        {
            public DB.SwingStyles swingStyle;
            public DB.SwingTimingResults swingTimingResult;
            public DB.BatHitSections batHitSection;
            public float pitchProgressAtSwing;
            public float athleteStanceAtSwing;
            public float swingProgressAtResult;
            public float swingPower;
        }

        [Serializable]
        public class BallDropChanceArgs : GameEventArgs
        {
            public Role athleteRole;
            public float catchChance;
        }

        public class BatterMovementArgs : GameEventArgs
        {
            public float disanceSqMoved;
        }

        [Serializable]
        public class SubstitutionPauseArgs : GameEventArgs
        {
            public HomeOrAway initiatingSide;

            /// <summary>
            /// Declaring the one-argument constructor below removes the compiler's implicit
            /// parameterless one. This empty constructor keeps new SubstitutionPauseArgs() and
            /// object initializers compiling, and it leaves initiatingSide at the enum's zero
            /// value.
            /// </summary>
            public SubstitutionPauseArgs()
            {
            }

            public SubstitutionPauseArgs(HomeOrAway initiatingSide)
            {
                this.initiatingSide = initiatingSide;
            }
        }

        [Serializable]
        public class BallBounceArgs : GameEventArgs
        {
            public SharedObjectId ballId;
            public int motionPointIndex;
        }

        [Serializable]
        public class BallCaughtArgs : GameEventArgs
        {
            public float speed;
        }

        [Serializable]
        public class PitchSelectedArgs : GameEventArgs
        {
            public DB.PitchTypes pitchType;
            public Coord pitchCoord;
        }

        [Serializable]
        public class BallPitchArgs : GameEventArgs
        {
            public BallDataState ballState;
            public DB.PitchTypes pitchType;
            public Coord pitchCoords;
            public float stanceProgress;
            public PitchRegionResult pitchRegionResult;
            public float pitchDuration;
            public float pitchDelay;
            /// <summary>
            /// Gathers the pitch type, target coordinates, stance, timing and performance outcome
            /// in one payload, alongside the ball's data state.
            /// </summary>
            public OFRState ofrState;
            public DB.PitchThrowResult performanceResult;
            public DB.PitchThrowDirection performanceDirection;
        }

        [Serializable]
        public class BallPitchReleasedArgs : GameEventArgs
        {
            public DB.PitchTypes pitchType;
            public SharedObjectId ballId;
        }

        [Serializable]
        public class BallHitArgs : GameEventArgs
        {
            public SharedObjectId ballHitId;
            public SharedObjectId batter;
            public bool isFoulBall;
            public float swingProgressAtHit;
            public float pitchProgressAtHit;
            public float athleteStancePositionAtHit;
            public BallHitType ballHitType;
            public DB.BatHitSections batHitSection;
            public DB.PitchCategorie.ID pitchCategory;
            public int hitOutcomeScore;
        }

        /// <summary>
        /// Carries both ends of a state transition, so a handler can react to one specific pair of
        /// old and new states.
        /// </summary>
        [Serializable]
        public class GameStateChangedArgs : GameEventArgs
        {
            public GameStateType oldState;
            public GameStateType newState;
        }

        [Serializable]
        public class StrikeArgs : GameEventArgs
        {
            public int strikes;
            public Strike type;
        }

        [Serializable]
        public class BallCalledArgs : GameEventArgs
        {
            public int ballsThownCount;
        }

        [Serializable]
        public class AthleteSwapArgs : GameEventArgs
        {
            public Role role;
            public SharedObjectId currentAthlete;
            public SharedObjectId swapAthlete;
            public TeamDataState currentTeamState;
        }

        /// <summary>
        /// Carries full data states for both athletes and both teams. AthleteSwapArgs, by contrast,
        /// carries only ids plus a single team state.
        /// </summary>
        [Serializable]
        public class AthleteSubstitutionArgs : GameEventArgs
        {
            public SimAthleteDataState currentAthleteDataState;
            public SimAthleteDataState swapAthleteDataState;
            public TeamDataState homeTeamDataState;
            public TeamDataState awayTeamDataState;
        }

        [Serializable]
        public class NextBatterArgs : GameEventArgs
        {
            /// <summary>
            /// Identifies the incoming batter both by index and by id, next to the id of the batter
            /// being replaced.
            /// </summary>
            public int newBatterIndex;
            public SharedObjectId currentBatter;
            public SharedObjectId newBatter;
        }

        [Serializable]
        public class FirstBatterArgs : GameEventArgs
        {
            /// <summary>
            /// Uses a DB.Athlete.ID, whereas NextBatterArgs identifies batters by SharedObjectId.
            /// </summary>
            public DB.Athlete.ID currentBatter;
        }

        [Serializable]
        public class EventProgressArgs : GameEventArgs
        {
            public DB.Athlete.ID athleteId;
            public DB.EventsPerks triggeredEvent;
            public float value;
            public string playerId;
        }

        [Serializable]
        public class SidesChangedArgs : GameEventArgs
        {
            /// <summary>
            /// Both sides arrive as full TeamDataState objects, one labelled defensive and one
            /// offensive.
            /// </summary>
            public TeamDataState defensiveTeam;
            public TeamDataState offensiveTeam;
        }

        [Serializable]
        public class AthleteStanceChangedArgs : GameEventArgs
        {
            public SharedObjectId athlete;
            public float stancePositionProgress;
        }

        [Serializable]
        public class OutArgs : GameEventArgs
        {
            public OutReason reason;
            public SharedObjectId outAthlete;
            public SharedObjectId athleteResponsible;
            public int currentOutsCount;
            public int plateRunnerIsCurrentlyHeadingTo;
            /// <summary>
            /// Stays null unless the sender fills it. When set, the nested hit payload is
            /// serialized together with this one.
            /// </summary>
            public BallHitArgs ballHitArgs;
        }

        [Serializable]
        public class CatchLinerArgs : GameEventArgs
        {
            public float magnitude;
            public float yAxis;
        }

        [Serializable]
        public class QuitMatchArg : GameEventArgs
        {
            public string playerId;
            public float pitchRemainingTime;
            public bool subsMenuActive;
        }

        [Serializable]
        public class UIStateArgs : GameEventArgs
        {
            public GameUIStateType state;
        }

        [Serializable]
        public class AthleteArg : GameEventArgs
        {
            public SharedObjectId athlete;
        }

        [Serializable]
        public class AttributeArgs : GameEventArgs
        {
            public AthleteAttributeType type;
            public int value;
        }

        [Serializable]
        public class BallFumbleArgs : GameEventArgs
        {
            public SharedObjectId athlete;
            public SharedObjectId ballId;
            public float stunTime;
        }

        [Serializable]
        public class ChangeRoleArgs : GameEventArgs
        {
            public SharedObjectId athlete;
            public Role oldRole;
            public Role newRole;
        }

        [Serializable]
        public class PlateArgs : GameEventArgs
        {
            public PlateId plate;
            public SharedObjectId athlete;
        }

        [Serializable]
        public class PlateSelectionArgs : GameEventArgs
        {
            public PlateId plate;
            /// <summary>
            /// The activating team is given as a Side, while SubstitutionPauseArgs and StatArgs use
            /// HomeOrAway.
            /// </summary>
            public Side activatingTeam;
        }

        [Serializable]
        public class BaseStealArgs : GameEventArgs
        {
            public MatchDataState.StealBaseState basesStolen;
        }

        [Serializable]
        public class FieldStrategyArgs : GameEventArgs
        {
            public string playerId;
            public DB.FieldingStrategy infieldStrategy;
            public DB.FieldingStrategy outfieldStrategy;
        }

        [Serializable]
        public class TeamUpdateArgs : GameEventArgs
        {
            public TeamDataState teamDataToUpdate;
        }

        [Serializable]
        public class CaughtBallArgs : GameEventArgs
        {
            public SharedObjectId ball;
            public bool hasCaughtFlyBall;
            public bool wasDiveCatchEvent;
            public SharedObjectId athlete;
        }

        [Serializable]
        public class ProfileStaminaArgs : GameEventArgs
        {
            /// <summary>
            /// Identifies the athlete by SharedObjectId but the team by a string id.
            /// </summary>
            public int stamina;
            public SharedObjectId athleteId;
            public string teamId;
        }

        [Serializable]
        public class ArrivedAtTargetArgs : GameEventArgs
        {
            public SharedObjectId athlete;
            public SharedObjectId target;
        }

        [Serializable]
        public class ControlledAthleteMovementArgs : GameEventArgs
        {
            public SharedObjectId athleteToMove;
        }

        [Serializable]
        public class StatArgs : GameEventArgs
        {
            public HomeOrAway team;
            public DB.Athlete.ID athleteId;
        }

        [Serializable]
        public class UmpireRulingArgs : GameEventArgs
        {
            public DB.UmpireRuling rulingType;
            public Role umpireRole;
        }

        [Serializable]
        public class PitchSpeedArgs : GameEventArgs
        {
            public float speed;
            public DB.PitchTypes pitchType;
        }

        [Serializable]
        public class CelebrationArgs : GameEventArgs
        {
            public CelebrationType celebrationType;
        }

        [Serializable]
        public class EmoteArgs : GameEventArgs
        {
            public string playerId;
            public DB.Emotes emoteType;
        }

        [Serializable]
        public class HitPowerCalculatedArgs : GameEventArgs
        {
            public float batterHitPower;
            public float hitOutcomePowerMultiplier;
            public DB.BatterHitOutcome.ID hitOutcomeId;
        }

        [Serializable]
        public class BuntResultCalculatedArgs : GameEventArgs
        {
            public DB.BatHitSections hitSection;
            public int buntIndexOverride;
        }

        [Serializable]
        public class ReflexCatchMomentArgs : GameEventArgs
        {
            public bool isDiveCatch;
        }

        [Serializable]
        public class QuestProgressArgs : GameEventArgs
        {
            public DB.GoalTargets quest;
            public int progressValue;
        }

        /// <summary>
        /// Has no fields, so the object's type alone carries the meaning.
        /// </summary>
        [Serializable]
        public class EndSimArgs : GameEventArgs
        {
        }

        /// <summary>
        /// Single-runner form of InitiateAllRunnersArgs, with its own target plate, return flag and
        /// queue flag.
        /// </summary>
        [Serializable]
        public class InitiateRunnerArgs : GameEventArgs
        {
            public SharedObjectId runner;
            public PlateId targetPlate;
            public bool returningToBase;
            public bool queuedRun;
            public float timeInVisualState;
        }

        [Serializable]
        public class InitiateAllRunnersArgs : GameEventArgs
        {
            /// <summary>
            /// returningRunners and timeInVisualState apply equally to every entry in the map
            /// below.
            /// </summary>
            public bool returningRunners;
            public float timeInVisualState;
            /// <summary>
            /// Maps each runner id to one plate. A Dictionary key can appear only once, so one
            /// event cannot give the same runner two plates.
            /// </summary>
            public Dictionary<SharedObjectId, PlateId> returnRunners;
        }

        [Serializable]
        public class ThrowToBaseArgs : GameEventArgs
        {
            public SharedObjectId fielder;
            public PlateId targetPlate;
            public float timeInVisualState;
        }
    }
}
