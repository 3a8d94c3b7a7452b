using System;
using System.Diagnostics;
using System.Collections.Generic;
using Ixtarex.Templates;
using System.ComponentModel;

using Component = Ixtarex.Engine.Component;
using Ixtarex.Sequences;
using Ixtarex.Engine;
using Ixtarex.Engine.Animation;
using Ixtarex.Engine.Vfx;

namespace Game
{
    using NSFX = Ixtarex.Engine.Vfx;

    /// <summary>
    /// Holds athlete tuning values. Most are write-only properties. A few getters derive a release
    /// time and squared radii, which can be compared against squared distances.
    /// </summary>
    public class AthleteConfig : Component
    {
        #region Fields

        /// <summary>
        /// Every field keeps its C# default until its setter runs: floats are 0, lists and names
        /// are null, and bools are false.
        /// </summary>
        private DatabaseComponent m_databaseComponent;
        private List<string> m_defaultDefensiveAiActions;
        private List<string> m_defaultOffensiveAiActions;
        private string m_secondBaseRunnerOnFirstFieldPointName;
        private string m_shortStopRunnerOnFirstFieldPointName;
        private string m_thirdBaseRunnerOnSecondFieldPointName;
        private float m_throwBallActionTime;
        private float m_throwBallReleaseProgress;
        private float m_throwBallReleasePositionOffset;
        private float m_pitchTotalAnimationLength;
        private float m_catchTransitionTime;
        private float m_turnAroundPenaltyDegreesStart;
        private float m_backPedalDegreesStart;
        private List<float> m_pitchBallReleaseProgressByStyle;
        private float m_backPedalMovementRadius;
        private float m_walkBasesDropBatTime;
        private float m_ballFumbleAnimationLength;
        private float m_ballFumbleStunTime;
        private float m_holdBallOffset;
        private float m_catchAtBaseOffset;
        private float m_clearBaseActionTime;
        private float m_pitcherCatchReturnBallOffset;
        private float m_correctPitchGuessBallHitVelocityModifier;
        private float m_incorrectPitchGuessBallHitVelocityModifier;
        private float m_buntBallHitVelocityModifier;
        private float m_chestHeightOffset;
        private float m_headHeightOffset;
        private float m_jumpHeightOffset;
        private float m_chestCatchRadius;
        private float m_pickupRadius;
        private float m_diveCatchRadius;
        private float m_runnerSlideToBaseBallDistance;
        private bool m_drawSwingDebug;
        private float m_closeToMoveTargetRadius;
        private float m_runnerOnBaseProximity;
        private float m_maxSwingAngle;
        private float m_minSwingAngle;
        private float m_tagOutRadius;
        private float m_baseMoveSpeed;
        private float m_throwHeightOffset;
        private float m_maxHorizontalThrowSpeed;
        private float m_coverFieldPositionProximity;
        private float m_minDistanceToCoveredPlate;
        private float m_maxPositionReadjustmentDistance;
        private float m_positionReadjustmentSpeed;

        #endregion

        #region Parameters

        // Default ai actions are used when the main struct is not yet initialized from the web config
        [TemplateIgnore]
        [Browsable(false)]
        public List<string> DefaultDefensiveAiActions
        {
            set { m_defaultDefensiveAiActions = value; }
        }

        // Default ai actions are used when the main struct is not yet initialized from the web config
        [TemplateIgnore]
        [Browsable(false)]
        public List<string> DefaultOffensiveAiActions
        {
            set { m_defaultOffensiveAiActions = value; }
        }

        // The point on the field where the runner on second base will end up after it was a forced runner from first
        public string SecondBaseRunnerOnFirstFieldPointName
        {
            set { m_secondBaseRunnerOnFirstFieldPointName = value; }
        }

        // The point on the field where the runner on short stop base will end up after it was a forced runner from first
        public string ShortStopRunnerOnFirstFieldPointName
        {
            set { m_shortStopRunnerOnFirstFieldPointName = value; }
        }

        // The point on the field where the runner on third base will end up after it was a forced runner from second
        public string ThirdBaseRunnerOnSecondFieldPointName
        {
            set { m_thirdBaseRunnerOnSecondFieldPointName = value; }
        }

        // Set this to the time where the bat-hand Y-axis is closest to the Throw node to maximize accuracy
        public float ThrowBallActionTime
        {
            set { m_throwBallActionTime = value; }
        }

        // Progress instead of time sync to ball release: animation goes through pitcher's waistline (start is the higher point of the throw, end is lower point)
        public float ThrowBallReleaseProgress
        {
            set { m_throwBallReleaseProgress = value; }
        }
        
        public Vector3 ThrowBallReleasePositionOffset
        {
            // Only X is kept. The assertion that Y and Z are zero runs in debug builds only; in
            // other builds they are dropped silently.
            set { System.Diagnostics.Debug.Assert(value.Z == 0f && value.Y == 0f); m_throwBallReleasePositionOffset = value.X; }
        }

        // Total length of the pitch animation, so we can use for calculating release times
        public float PitchTotalAnimationLength
        {
            set { m_pitchTotalAnimationLength = value; }
        }

        /// <summary>
        /// Release time is the total length times the progress fraction, so 2.0 × 0.4 gives 0.8. It
        /// returns 0 until both setters have run.
        /// </summary>
        public float ThrowBallReleaseTime
        {
            get { return m_pitchTotalAnimationLength * m_throwBallReleaseProgress; }
        }

        // At what time (seconds) does the catching animation "happen", same value as in the corresponding catching behaviors
        public float CatchTransitionTime
        {
            set { m_catchTransitionTime = value; }
        }

        // When moving backwards, will apply a move speed penalty instead of turning around below the value of this angle
        public float TurnAroundPenaltyDegreesStart
        {
            set { m_turnAroundPenaltyDegreesStart = value; }
        }

        // When moving backwards, will move backwards (without turning, obviously) instead of turning around below the value of this angle
        public float BackPedalDegreesStart
        {
            set { m_backPedalDegreesStart = value; }
        }

        // How far can the athlete go as he back-pedals, when completely relaxed units (as if he's swaying on his center of gravity)
        public float BackPedalMovementRadius
        {
            set { m_backPedalMovementRadius = value; }
        }

        /// <summary>
        /// Squared so it can be compared against squared distances; a radius of 1.5 gives 2.25.
        /// </summary>
        public float BackPedalMovementRadiusSquared
        {
            get { return m_backPedalMovementRadius * m_backPedalMovementRadius; }
        }

        /// <summary>
        /// Holds one release progress per pitching style. The list reference is stored as given.
        /// </summary>
        public List<float> PitchBallReleaseProgressByStyle
        {
            set { m_pitchBallReleaseProgressByStyle = value; }
        }

        // When walking bases, after reaching the last base, how long before dropping the bat and returning to the batter pose
        public float WalkBasesDropBatTime
        {
            set { m_walkBasesDropBatTime = value; }
        }

        // How long does the unstun animation plays after receiving a ball and having it stunned you for BallFumbleStunTime seconds
        public float BallFumbleAnimationLength
        {
            set { m_ballFumbleAnimationLength = value; }
        }

        // How long does the player who's had the ball hit him stays without the ball, by default will have to collect it and walk it to the base (including watching amd chasing it)
        public float BallFumbleStunTime
        {
            set { m_ballFumbleStunTime = value; }
        }

        // Offset between the BatCatchingHand anchor and the average position of the other hand(s), in the direction of the wrist, so that ball-follow-glove-#-hand looks natural
        public Vector3 HoldBallOffset
        {
            // Only X is kept, with no check on Y and Z.
            set { m_holdBallOffset = value.X; }
        }

        // Offset from the base where the ball will be left when an infielder catch-on-the-base-it-covers for at least one of the runners
        public Vector3 CatchAtBaseOffset
        {
            // Only the X component is stored.
            set { m_catchAtBaseOffset = value.X; }
        }

        // How long to attempt clearing the base before going back
        public float ClearBaseActionTime
        {
            set { m_clearBaseActionTime = value; }
        }
        
        // Where the pitcher receives back the ball to offset the throw-hand from the position where it caught the ball
        public Vector3 PitcherCatchReturnBallOffset
        {
            // Only the X component is stored.
            set { m_pitcherCatchReturnBallOffset = value.X; }
        }

        // Velocity is multiplied by this amount when ball is hit the way pitcher intended
        public float CorrectPitchGuessBallHitVelocityModifier
        {
            set { m_correctPitchGuessBallHitVelocityModifier = value; }
        }

        // Velocity is multiplied by this amount when ball if hit differently, e.g. pitcher does a very fast pitch, but batter only sees a normal swing
        public float IncorrectPitchGuessBallHitVelocityModifier
        {
            set { m_incorrectPitchGuessBallHitVelocityModifier = value; }
        }

        // Velocity is multiplied by this amount when ball is bunted
        public float BuntBallHitVelocityModifier
        {
            set { m_buntBallHitVelocityModifier = value; }
        }

        // Left hand position when holding the ball offset from the chest node in the up direction
        public float ChestHeightOffset
        {
            set { m_chestHeightOffset = value; }
        }
        
        // Pick up ball off the ground holding it in hand offset from the head node in the down direction
        public float HeadHeightOffset
        {
            set { m_headHeightOffset = value; }
        }

        // Catch on base coverage height: pick up ball off the ground holding in the left hand and covering (waveleting) it with the right, offset from the head node in the down direction
        public float JumpHeightOffset
        {
            set { m_jumpHeightOffset = value; }
        }

        public float ChestCatchRadius
        {
            set { m_chestCatchRadius = value; }
        }

        // Caught standing, within this distance when the ball enters
        public float PickupRadius
        {
            set { m_pickupRadius = value; }
        }

        // Caught by leaning from standing position, within this distance when the ball enters
        public float DiveCatchRadius
        {
            set { m_diveCatchRadius = value; }
        }
        
        // The distance from the base where the ball will be entered into the left hand when the runner is running to the base and the throwing infielder does not cover the base and does not know he will catch the ball
        public float RunnerSlideToBaseBallDistance
        {
            set { m_runnerSlideToBaseBallDistance = value; }
        }

        // Runner is tagged out when he reaches within this distance of his target, squared
        public float TagOutRadius
        {
            // Takes the plain radius; TagOutRadiusSquared does the squaring.
            set { m_tagOutRadius = value; }
        }
        
        /// <summary>
        /// Radii below 1 shrink when squared, so 0.5 gives 0.25.
        /// </summary>
        public float TagOutRadiusSquared
        {
            get { return m_tagOutRadius * m_tagOutRadius; }
        }

         // If we entered this radius, simply move "on the path", also the ball staying in this radius to a runner (other than the one running there) will cancel the running and make it head back
        public float CloseToMoveTargetRadius
        {
            set { m_closeToMoveTargetRadius = value; }
        }
        
        /// <summary>
        /// Squared on each read from the stored radius, so 2 gives 4.
        /// </summary>
        public float CloseToMoveTargetRadiusSquared
        {
            get { return m_closeToMoveTargetRadius * m_closeToMoveTargetRadius;}
        }

        // The angle of the batter's body alignment after finishing a swing that resulted in a grazer, pop-up and such, clockwise from the center line of the swing trail
        public float MaxSwingAngle
        {
            set { m_maxSwingAngle = value; }
        }

        // The angle of the batter's body alignment after finishing a swing that resulted in a grounder, backwards, clockwise from the center line of the swing trail
        public float MinSwingAngle
        {
            set { m_minSwingAngle = value; }
        }
        
        // Should the marker objects, like the bat-path markers and strike zones, and text labels displaying how the ball will be hit, be instantiated/activated?
        [Category("Debug")]
        public bool DrawSwingDebug
        {
            set { m_drawSwingDebug = value; }
        }
        
        public float BaseMoveSpeed
        {
            set { m_baseMoveSpeed = value; }
        }
        
        // Ball is thrown from this height offset up, when the ball comes from shoulder
        public float ThrowHeightOffset
        {
            set { m_throwHeightOffset = value; }
        }
        
        public float MaxHorizontalThrowSpeed
        {
            set
            {
                // Stored as given, with no clamping or sign check.
                m_maxHorizontalThrowSpeed = value;
            }
        }

        public float RunnerOnBaseProximity
        {
            set { m_runnerOnBaseProximity = value; }
        }

        /// <summary>
        /// Squared proximity, so 3 gives 9.
        /// </summary>
        public float RunnerOnBaseProximitySquared
        {
            get { return m_runnerOnBaseProximity * m_runnerOnBaseProximity; }
        }

        // How far can we run out of the player field spot without fetching a runner
        public float CoverFieldPositionProximity
        {
            set { m_coverFieldPositionProximity = value; }
        }

        /// <summary>
        /// Squared for comparison against squared distances. CoverFieldPositionMoveTo returns the
        /// unsquared value.
        /// </summary>
        public float CoverFieldPositionProximitySquared
        {
            get { return m_coverFieldPositionProximity * m_coverFieldPositionProximity; }
        }
        
        public float MinDistanceToCoveredPlate
        {
            set { m_minDistanceToCoveredPlate = value; }
        }

        /// <summary>
        /// Returns the same value set through CoverFieldPositionProximity, unsquared.
        /// </summary>
        public float CoverFieldPositionMoveTo
        {
            get { return m_coverFieldPositionProximity; }
        }
        
        /// <summary>
        /// Looked up on first access and cached. While the lookup yields null, it is retried on
        /// each access.
        /// </summary>
        public DatabaseComponent DatabaseComponent
        {
            get
            {
                if (m_databaseComponent == null)
                {
                    m_databaseComponent = GetComponent<DatabaseComponent>();
                }

                return m_databaseComponent;
            }
        }
        
        /// <summary>
        /// Not cached here; every read goes through DatabaseComponent.
        /// </summary>
        public DB.Database Database
        {
            get
            {
                return DatabaseComponent.Database;
            }
        }
        
        // Max distance the athlete will be able to move using the joystick in order to readjust the athlete position due to a wrong guess for example
        [Category("Position Readjustments")]
        public float MaxPositionReadjustmentDistance
        {
            set
            {
                m_maxPositionReadjustmentDistance = value;
            }
        }

        // Speed at which the athlete will move to catch up to his wrong guess position
        [Category("Position Readjustments")]
        public float PositionReadjustmentSpeed
        {
            set
            {
                m_positionReadjustmentSpeed = value;
            }
        }
        #endregion
    }
}
