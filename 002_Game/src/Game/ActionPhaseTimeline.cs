/*
 * Declares the data model for per-athlete action-phase timelines. An ActionPhaseTimeline keeps one
 * AthleteTimeline per SharedObjectId next to seven role-specific generator fields: runner, batter,
 * inactive batter, fielder, umpire, home umpire and coach. Each AthleteTimeline gathers typed
 * AthleteEvents, AnimationStateInfo entries, ITimelineMovement segments, a sorted ball-held record
 * and a DirectionTimeline for facing. Animation states, movements and the facing timeline each
 * expose a GetStateAtTime that writes into a VisualState passed by ref, so one state value can be
 * handed through all of them in turn. Athletes are registered through AddTimelineForAthlete with
 * athlete and ball motion points and a ClientMatchController, and FinalizeTimeline takes the same
 * controller for the whole phase. Every generator type implements ITimelineGenerator, either
 * directly or by deriving from FielderTimelineGenerator.
 */
using System.Collections.Generic;
using System;
using Ixtarex.Engine;

namespace Game
{
    public partial class ActionPhaseTimeline
    {
        /// <summary>
        /// Takes the whole list of TimeMoment values and returns nothing, so any adjustment has to
        /// happen in place on that list or on the timeline's own state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ApplyMomentAdjustments(List<TimeMoment> moments) { }
        /// <summary>
        /// Backing field for Config; the nested AthleteTimeline and the generator classes each hold
        /// their own configuration reference rather than reading this one.
        /// </summary>
        private ActionPhaseTimelineConfiguration _config;
        public ActionPhaseTimelineConfiguration Config
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set { }
        }

        /// <summary>
        /// One timeline per athlete, keyed by SharedObjectId; dictionary keys are unique, so a
        /// single athlete id can never map to two timelines at once.
        /// </summary>
        private Dictionary<SharedObjectId, AthleteTimeline> athleteTimelines = new Dictionary<SharedObjectId, AthleteTimeline>();

        /// <summary>
        /// runnerGenerator and batterGenerator share the RunnerTimelineGenerator type, whose
        /// constructor takes an isBatter flag, so the two fields can hold instances that differ
        /// only in that flag.
        /// </summary>
        private RunnerTimelineGenerator runnerGenerator;
        private RunnerTimelineGenerator batterGenerator;
        /// <summary>
        /// The inactive batter, fielder, umpire and coach generators all share
        /// FielderTimelineGenerator as their base type.
        /// </summary>
        private InactiveBatterTimelineGenerator inactiveBatterGenerator;
        private FielderTimelineGenerator fielderGenerator;
        /// <summary>
        /// umpireGenerator and homeUmpireGenerator share one type, which carries a private
        /// isHomeUmpire field to tell the two apart.
        /// </summary>
        private UmpireTimelineGenerator umpireGenerator;
        private UmpireTimelineGenerator homeUmpireGenerator;
        private CoachTimelineGenerator coachGenerator;

        /// <summary>
        /// Kept at the phase level rather than per athlete, so it is shared across every athlete
        /// timeline this object holds.
        /// </summary>
        private float lastMotionPointTime;

        /// <summary>
        /// The configuration passed here has the same type as the one each generator and
        /// AthleteTimeline constructor takes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ActionPhaseTimeline(ActionPhaseTimelineConfiguration config) { }
        /// <summary>
        /// Overload that identifies the athlete by its SharedObjectId, the same key type used by
        /// athleteTimelines; it takes the athlete's motion points together with the ball's motion
        /// points for the phase.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddTimelineForAthlete(SharedObjectId athleteObjectId, List<AthleteMotionPoint> motionPoints, List<BallMotionPoint> ballMotionPoints,
            ClientMatchController matchController) { }
        /// <summary>
        /// Overload that identifies the athlete by its AthleteVisual instead of a raw id; the rest
        /// of the parameters match the id-based overload.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddTimelineForAthlete(AthleteVisual athleteVisual, List<AthleteMotionPoint> motionPoints, List<BallMotionPoint> ballMotionPoints, ClientMatchController matchController) { }
        /// <summary>
        /// Phase-wide counterpart to AthleteTimeline.FinalizeTimeline and
        /// ITimelineGenerator.FinalizeTimeline; it receives the match controller that the
        /// per-generator finalize step also needs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void FinalizeTimeline(ClientMatchController matchController){ }
        /// <summary>
        /// Works on one athlete's timeline at a time; the match controller is the only other input,
        /// so any ball information has to come through it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FaceTowardsBallDuringIdleTimes(AthleteTimeline athleteTimeline, ClientMatchController matchController) { }
        /// <summary>
        /// Static, so it can reach only the generator and timeline passed in, never this instance's
        /// dictionary or generator fields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ApplyAnimationAdjustments(ITimelineGenerator generator, AthleteTimeline athleteTimeline) { }

        /// <summary>
        /// Static and void; the list is changed in place, so the caller's own events list is what
        /// ends up edited, with the period given as a start and end time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void RemoveMovementEventsForPeriod(List<AthleteEvent> events, float startTime, float endTime) { }

        /// <summary>
        /// Public and static so generators and other callers can insert into any events list
        /// without holding an ActionPhaseTimeline instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InjectEvent(List<AthleteEvent> insertInto, AthleteEvent newEvent) { }

        /// <summary>
        /// Comparable with itself, so a list of these, such as AthleteTimeline.animationStates, can
        /// be put in order with the standard sort calls.
        /// </summary>
        public class AnimationStateInfo : IComparable<AnimationStateInfo>
        {
            /// <summary>
            /// Plain public float, separate from StartTime and EndTime, so callers can set it
            /// directly without going through a property.
            /// </summary>
            public float criticalTime;
            /// <summary>
            /// Built from a single AthleteEvent, which is also stored publicly in forEvent.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public AnimationStateInfo(AthleteEvent forEvent) { }
            /// <summary>
            /// StartTime, EndTime and AnimationDuration are read-only, so they are fixed from
            /// outside once the object exists.
            /// </summary>
            public float StartTime { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
            public float EndTime { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
            public float AnimationDuration { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
            /// <summary>
            /// Typed as the configuration's shared AnimationEventConfigBase, so any animation event
            /// config kind can be attached here.
            /// </summary>
            public ActionPhaseTimelineConfiguration.AnimationEventConfigBase animConfig;
            /// <summary>
            /// Public float that callers can write directly; it takes no part in the IComparable
            /// ordering declared above.
            /// </summary>
            public float internalLinearBlend;

            /// <summary>
            /// Write-only from outside; the value lands in the private graphVariableController
            /// field below.
            /// </summary>
            public ActionPhaseTimelineConfiguration.IGraphVariableController GraphVariableController
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { }
            }
            private ActionPhaseTimelineConfiguration.IGraphVariableController graphVariableController;
            public AthleteEvent forEvent;

            /// <summary>
            /// Writes into the caller's VisualState by ref, so results add to whatever movement or
            /// facing data was already placed in the same state.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void GetStateAtTime(float time, ref VisualState state) { }
        }
        /// <summary>
        /// Each entry pairs a time with a held flag; being comparable lets it live in the
        /// SortedList used by AthleteTimeline.ballHeldState.
        /// </summary>
        public struct BallHeldState: IComparable<BallHeldState>
        {
            public float time;
            public bool isHeld;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public BallHeldState(float time, bool isHeld) { }
        }

        /// <summary>
        /// Members carry implicit integer values starting at zero in declaration order, so adding a
        /// member anywhere but the end renumbers every member after it for any code that stores or
        /// compares the numbers.
        /// </summary>
        public enum AthleteEventType
        {
            MovingToBase,
            DroppingBat,
            ChangeDirection,
            Out,
            BatterClearBox,
            MovingToPosition,
            Catch,
            CatchOnBase,
            CatchReflex,
            Throw,
            TaggingOut,
            FielderForcingOut,
            CatcherCatchPitchedBall,
            UmpireDeclareOut,
            UmpireDeclareSafe,
            UmpireDeclareFoul,
            CoachKeepRunning,
            CoachStopRunning,
            Waiting,
        }

        /// <summary>
        /// Per-athlete container that holds this athlete's events, animations, movement segments,
        /// ball-held record and facing, plus the generator responsible for it.
        /// </summary>
        public class AthleteTimeline
        {
            /// <summary>
            /// Each athlete timeline keeps its own configuration reference, passed in through its
            /// constructor.
            /// </summary>
            private ActionPhaseTimelineConfiguration _config;
            public ActionPhaseTimelineConfiguration Config
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                private set { }
            }

            /// <summary>
            /// Events in the same List type that RemoveMovementEventsForPeriod and InjectEvent
            /// take, so those static helpers can edit this list in place.
            /// </summary>
            public List<AthleteEvent> events = new List<AthleteEvent>();
            public List<AnimationStateInfo> animationStates = new List<AnimationStateInfo>();
            /// <summary>
            /// Typed by the interface, so plate-based and free-field movement segments sit in one
            /// list and their speeds can be changed later through the interface setters.
            /// </summary>
            public List<ITimelineMovement> movementPoints = new List<ITimelineMovement>();
            /// <summary>
            /// Uses the nested SortedList, whose element type has to be comparable, rather than the
            /// two-parameter System.Collections.Generic.SortedList.
            /// </summary>
            public SortedList<BallHeldState> ballHeldState = new SortedList<BallHeldState>();

            /// <summary>
            /// Created eagerly like the lists above, so every timeline starts with an empty facing
            /// timeline instead of null.
            /// </summary>
            public DirectionTimeline facingTimeline = new DirectionTimeline();
            /// <summary>
            /// Held as the interface, so any of the runner, fielder, umpire, coach or inactive
            /// batter generators can be stored here.
            /// </summary>
            public ITimelineGenerator generator;

            /// <summary>
            /// Starts at -1, below any non-negative time, so it can be told apart from a time that
            /// has actually been set.
            /// </summary>
            public float batDropTime = -1;
            public float finishedOnBaseTime;
            /// <summary>
            /// Defaults to right-handed when nothing else is assigned.
            /// </summary>
            public Handedness handedness = Handedness.RightHanded;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public AthleteTimeline(ActionPhaseTimelineConfiguration config) { }
            /// <summary>
            /// Adds one AnimationStateInfo to this athlete, taking the match controller alongside
            /// it.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void AddAnimationToTimeline(AnimationStateInfo state, ClientMatchController matchController) { }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void FinalizeTimeline() { }
        }

        /// <summary>
        /// Private pairing of a time with an enter or leave flag; being comparable allows a list of
        /// these to be sorted by the standard calls.
        /// </summary>
        private struct EventStatus: IComparable<EventStatus>
        {
            public float time;
            public bool enteringState;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public EventStatus(float time, bool enteringState) { }
        }

        /// <summary>
        /// Comparable so event lists can be ordered with the standard sort calls.
        /// </summary>
        public class AthleteEvent : IComparable<AthleteEvent>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public AthleteEvent() { }
            /// <summary>
            /// Copy constructor; it takes an existing event so a new one can start from the same
            /// values.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public AthleteEvent(AthleteEvent eventToCopy) { }
            /// <summary>
            /// The event kind; target holds a shared object id and runnerTargetPlate holds a plate.
            /// </summary>
            public AthleteEventType type;
            public SharedObjectId target;
            public PlateId runnerTargetPlate;
        }

        /// <summary>
        /// Movement segment built from plate arrival key frames and a run curve, in contrast to
        /// FielderMovement, which is built from world-position key frames.
        /// </summary>
        public class PlateMovement : ITimelineMovement
        {
            /// <summary>
            /// Private constant; FielderMovement declares its own constant with the same name and
            /// value, so changing one leaves the other as it is.
            /// </summary>
            private const float SpeedLerpTime = 0.5f;

            private float _startSpeed, _endSpeed;
            private float _startTime, _endTime;

            /// <summary>
            /// Array of per-segment speeds kept beside the run curve it belongs to.
            /// </summary>
            private float[] segmentMovementSpeed;
            private PlateVisual.RunCurve curve;

            /// <summary>
            /// Start and end time and position have private setters, so only the movement itself
            /// sets them.
            /// </summary>
            public float StartTime { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { } }
            public float EndTime { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { } }
            public Vector3 StartPosition { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { } }
            public Vector3 EndPosition { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { } }

            /// <summary>
            /// Public setters satisfy the get/set speed members that ITimelineMovement requires, so
            /// owners can change speeds after construction.
            /// </summary>
            public float StartSpeed { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
            public float EndSpeed { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

            /// <summary>
            /// Accepts any IList of arrival key frames, so arrays work as well as List; the curve
            /// plus start and end speeds complete the input.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public PlateMovement(IList<PlatePositionKeyFrame> arrivalTimes, PlateVisual.RunCurve curve, float startSpeed, float endSpeed) { }
            /// <summary>
            /// Same ref VisualState pattern as the other samplers, with the configuration passed on
            /// each call instead of being stored.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void GetStateAtTime(float time, ref VisualState visualState, ActionPhaseTimelineConfiguration config) { }
        }

        /// <summary>
        /// Free-field movement built only from world-position key frames, with no run curve.
        /// </summary>
        public class FielderMovement : ITimelineMovement
        {
            /// <summary>
            /// Separate from PlateMovement.SpeedLerpTime although both hold 0.5f.
            /// </summary>
            private const float SpeedLerpTime = 0.5f;

            private float _startSpeed, _endSpeed;
            private float _startTime, _endTime;

            public float StartTime { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { } }
            public float EndTime { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { } }
            public Vector3 StartPosition { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { } }
            public Vector3 EndPosition { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { } }

            public float StartSpeed { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
            public float EndSpeed { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

            /// <summary>
            /// Takes a concrete List of key frames, unlike PlateMovement's constructor, which takes
            /// any IList.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public FielderMovement(List<WorldPositionKeyFrame> positions) { }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void GetStateAtTime(float time, ref VisualState visualState, ActionPhaseTimelineConfiguration config) { }
        }

        /// <summary>
        /// Two flags per plate, kept in a private struct.
        /// </summary>
        private struct PlateStates
        {
            public bool didTarget;
            public bool didArrive;
        }

        /// <summary>
        /// Common shape for movement segments; speeds are readable and writable through the
        /// interface, while start and end positions are reachable only on the concrete types.
        /// </summary>
        public interface ITimelineMovement
        {
            float StartTime { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
            float EndTime { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
            float StartSpeed { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set; }
            float EndSpeed { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set; }
        }

        /// <summary>
        /// Nested list type limited to comparable elements and backed by the private items List.
        /// </summary>
        public class SortedList<TValue> : IList<TValue>
            where TValue : IComparable<TValue>
        {
            private List<TValue> items = new List<TValue>();
            /// <summary>
            /// The indexer declares a setter, which lets callers replace the element at a given
            /// index.
            /// </summary>
            public TValue this[int index]
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { }
            }

            public int Count { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
            public bool IsReadOnly { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
            /// <summary>
            /// Add is an explicit interface implementation, so it can be called only through an
            /// ICollection or IList reference, not directly on a SortedList variable.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            void ICollection<TValue>.Add(TValue item) { }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Clear() { }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void CopyTo(TValue[] array, int arrayIndex) { }
            /// <summary>
            /// Public positional insert required by IList.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Insert(int index, TValue item) { }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void RemoveAt(int index) { }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public SortedList() { }
        }

        /// <summary>
        /// Facing-direction key frames for one athlete.
        /// </summary>
        public class DirectionTimeline
        {
            /// <summary>
            /// errorIfTimeExists defaults to true; callers pass false, or use ForceAddKeyFrame,
            /// when a key frame may share a time with one already present.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void AddKeyFrame(DirectionKeyFrame keyFrame, bool errorIfTimeExists = true) { }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void ForceAddKeyFrame(DirectionKeyFrame keyFrame) { }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void FinalizeTimeline() { }

            /// <summary>
            /// Writes facing into a VisualState by ref, matching the movement and animation
            /// samplers.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void GetStateAtTime(float time, ref VisualState state, ActionPhaseTimelineConfiguration config) { }
            /// <summary>
            /// Alternative overload that returns the facing as out values, the angle, degrees in
            /// the turn and turn percent, instead of writing into a VisualState; as out parameters
            /// all three must be assigned before it returns.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void GetStateAtTime(float time, out Angle angle, out Angle degreesInTurn, out float turnPercent, ActionPhaseTimelineConfiguration config) { }
            /// <summary>
            /// Removes key frames by a pair of time bounds given as v1 and v2.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void RemoveBetweenOrEqual(float v1, float v2) { }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public DirectionTimeline() { }
        }

        /// <summary>
        /// One type serves both runners and batters, selected by the isBatter constructor argument.
        /// </summary>
        class RunnerTimelineGenerator : ITimelineGenerator
        {
            private ActionPhaseTimelineConfiguration _config;
            /// <summary>
            /// Fixed per instance through the constructor; this is what separates batterGenerator
            /// from runnerGenerator.
            /// </summary>
            private bool _isBatter;
            public ActionPhaseTimelineConfiguration Config
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                private set { }
            }

            public bool IsBatter { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { } }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public RunnerTimelineGenerator(ActionPhaseTimelineConfiguration config, bool isBatter) { }
            /// <summary>
            /// Needs the ball's motion points alongside the timeline, which GenerateMovement does
            /// not take; this method is not part of ITimelineGenerator.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void GenerateAnimations(AthleteTimeline athleteTimeline, List<BallMotionPoint> ballMotionPoints, ClientMatchController matchController) { }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void GenerateMovement(AthleteTimeline athleteTimeline, ClientMatchController matchController) { }
            /// <summary>
            /// Both dugout methods take the movement list as a separate argument, so segments can
            /// go into a list other than athleteTimeline.movementPoints.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void AddMovementTowardsDugoutOnOut(AthleteTimeline athleteTimeline, ClientMatchController matchController,
                List<ITimelineMovement> movementPoints) { }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void AddMovementTowardsDugoutOnRunScored(AthleteTimeline athleteTimeline, ClientMatchController matchController,
                List<ITimelineMovement> movementPoints) { }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void FinalizeTimeline(AthleteTimeline athleteTimeline, ClientMatchController matchController) { }

            /// <summary>
            /// Static, so it uses only its arguments; the plate key frames become movement between
            /// plates, with the current and end speeds passed in.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static void AddMovementBetweenPlates(AthleteTimeline athleteTimeline, List<ITimelineMovement> movementPoints,
                List<PlatePositionKeyFrame> plateTimes,
                float currentMoveSpeed, float endMoveSpeed) { }

            /// <summary>
            /// Appends to the events list it is given, using the field, a run curve, a start time
            /// and a move speed.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void AddOvershootAthleteEvents(List<AthleteEvent> events, FieldVisual field, PlateVisual.RunCurve curve,
                float startTime, float moveSpeed) { }


            /// <summary>
            /// The private Generate*Event helpers below share one signature: the timeline, the
            /// event being handled and the match controller.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void GenerateDropBatEvent(AthleteTimeline athleteTimeline, AthleteEvent targetMP, ClientMatchController matchController) { }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void GenerateOutEvent(AthleteTimeline athleteTimeline, AthleteEvent targetMP, ClientMatchController matchController) { }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void GenerateRunCompleteEvent(AthleteTimeline athleteTimeline, AthleteEvent targetMP, ClientMatchController matchController) { }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void GenerateSlide(AthleteTimeline athleteTimeline, AthleteEvent targetMP, ClientMatchController matchController) { }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void GenerateRunScoredEvent(AthleteTimeline athleteTimeline, AthleteEvent targetMP, ClientMatchController matchController) { }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void GenerateZeroEvent(AthleteTimeline athleteTimeline, AthleteEvent targetMP, ClientMatchController matchController) { }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void GenerateChangeDirectionEvent(AthleteTimeline athleteTimeline, AthleteEvent targetMP, ClientMatchController matchController) { }
        }

        /// <summary>
        /// Inherits GenerateMovement and FinalizeTimeline from the fielder generator and replaces
        /// only GenerateAnimations.
        /// </summary>
        class InactiveBatterTimelineGenerator : FielderTimelineGenerator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override void GenerateAnimations(AthleteTimeline athleteTimeline, List<BallMotionPoint> ballMotionPoints,
                ClientMatchController matchController) { }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void GenerateClearBoxEvent(AthleteTimeline athleteTimeline, AthleteEvent targetMP, ClientMatchController matchController) { }

            /// <summary>
            /// Private to this class, so it is distinct from RunnerTimelineGenerator's method of
            /// the same name.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void GenerateOutEvent(AthleteTimeline athleteTimeline, AthleteEvent targetMP, ClientMatchController matchController) { }
        }

        /// <summary>
        /// Base for the inactive batter, coach and umpire generators; GenerateAnimations and
        /// GenerateMovement are virtual, while FinalizeTimeline is not, so every subclass shares
        /// the same finalize step.
        /// </summary>
        class FielderTimelineGenerator : ITimelineGenerator
        {
            /// <summary>
            /// Protected so derived generators read the same configuration without their own field.
            /// </summary>
            protected ActionPhaseTimelineConfiguration config;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public FielderTimelineGenerator(ActionPhaseTimelineConfiguration config) { }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual void GenerateAnimations(AthleteTimeline athleteTimeline, List<BallMotionPoint> ballMotionPoints,
                ClientMatchController matchController) { }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual void GenerateMovement(AthleteTimeline athleteTimeline, ClientMatchController matchController) { }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void FinalizeTimeline(AthleteTimeline athleteTimeline, ClientMatchController matchController) { }

            /// <summary>
            /// The three catch helpers also take the ball's motion points; the throw, tag and
            /// catcher helpers below do not.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void GenerateCatch(AthleteTimeline timeline, AthleteEvent catchEvent, ClientMatchController matchController, List<BallMotionPoint> ballMotionPoints) { }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void GenerateCatchOnBase(AthleteTimeline timeline, AthleteEvent catchEvent, ClientMatchController matchController, List<BallMotionPoint> ballMotionPoints) { }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void GenerateReflexCatch(AthleteTimeline timeline, AthleteEvent catchEvent, ClientMatchController matchController, List<BallMotionPoint> ballMotionPoints) { }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void GenerateThrow(AthleteTimeline timeline, AthleteEvent evnt, ClientMatchController matchController) { }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void GenerateTagOut(AthleteTimeline timeline, AthleteEvent evnt, ClientMatchController matchController) { }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void GenerateForceOutTagBase(AthleteTimeline timeline, AthleteEvent evnt, ClientMatchController matchController) { }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void GenerateCatcherStand(AthleteTimeline timeline, AthleteEvent evnt, ClientMatchController matchController) { }
        }

        /// <summary>
        /// Replaces only GenerateAnimations; movement and finalize come from the fielder base.
        /// </summary>
        class CoachTimelineGenerator : FielderTimelineGenerator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override void GenerateAnimations(AthleteTimeline athleteTimeline, List<BallMotionPoint> ballMotionPoints,
                ClientMatchController matchController) { }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void GenerateCoachKeepRunningAnim(AthleteTimeline athleteTimeline, AthleteEvent targetMP, ClientMatchController matchController) { }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void GenerateCoachStopRunningAnim(AthleteTimeline athleteTimeline, AthleteEvent targetMP, ClientMatchController matchController) { }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void GenerateCoachIdleRunningAnim(AthleteTimeline athleteTimeline, AthleteEvent targetMP, ClientMatchController matchController) { }
        }

        /// <summary>
        /// Serves both umpire fields; isHomeUmpire is the only state it adds to the base.
        /// </summary>
        class UmpireTimelineGenerator : FielderTimelineGenerator
        {
            private bool isHomeUmpire;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override void GenerateAnimations(AthleteTimeline athleteTimeline, List<BallMotionPoint> ballMotionPoints, ClientMatchController matchController) { }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void GenerateUmpireOutAnim(AthleteTimeline athleteTimeline, AthleteEvent targetMP, ClientMatchController matchController) { }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void GenerateUmpireSafeAnim(AthleteTimeline athleteTimeline, AthleteEvent targetMP, ClientMatchController matchController) { }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void GenerateUmpireFoulAnim(AthleteTimeline athleteTimeline, AthleteEvent targetMP, ClientMatchController matchController) { }
        }

        /// <summary>
        /// Contract shared by every generator; GenerateAnimations is not in it, so code holding
        /// only this interface can reach movement, the default animations and the finalize step,
        /// but not animation generation.
        /// </summary>
        public interface ITimelineGenerator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            void GenerateMovement(AthleteTimeline athleteTimeline, ClientMatchController matchController);
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            AthleteVisual.StateType GetDefaultMovementAnimation();
            /// <summary>
            /// Takes the timeline and a time, so the idle choice can vary over the phase and
            /// between athletes, while the movement default takes no arguments.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            AthleteVisual.StateType GetDefaultIdleAnimation(AthleteTimeline timeline, float time);
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            void FinalizeTimeline(AthleteTimeline athleteTimeline, ClientMatchController matchController);
        }
    }
}
