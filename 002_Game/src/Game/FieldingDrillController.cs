/*
 * Plays a repeating throw-and-catch animation between two athletes taken from a list. Simulate
 * stores the ball and athletes and picks the thrower. Update then runs a three-step machine.
 * InitiateThrow puts the ball at the thrower's right foot and starts the ground throw; the
 * BallReleased timeline event launches the ball toward the third athlete's hands. Thrown waits
 * until the ball is in catch range. Caught runs a short timer that hides, shows and pins the ball,
 * then starts again. EndDrill puts the thrower in Fidget and sends the ball to the catcher's
 * hands.
 */
using Ixtarex.Engine;
using SharedComponents.Component;
using System.Collections.Generic;

namespace Game
{
    public class FieldingDrillController
    {
        private enum Steps
        {
            InitiateThrow,
            Thrown,
            Caught
        }

        private BallVisual m_Ball;
        private AthleteVisual m_Thrower;
        private AthleteVisual m_Catcher;
        float m_remainingTimeForCatch;
        Steps m_currentStep;
        bool m_drillStarted;
        /// <summary>
        /// Index of the thrower in the athlete list. It starts at 0 and is read by Simulate.
        /// </summary>
        int m_ThrowerIndex = 0;

        List<AthleteVisual> m_Athletes;
        public int ThrowerIndex { get; }
        public int CatcherIndex { get; }

        const string BallReleasedEvent = "BallReleased";
        /// <summary>
        /// Length of the Caught step, in the same units as the dt passed to Update.
        /// </summary>
        const float c_catchAnimDuration = 0.6f;
        /// <summary>
        /// Squared distance, so the ball counts as caught within about 1.41 units of either hand.
        /// </summary>
        const float c_lengthSqToBeConsideredCaught = 2.0f;
        const float c_lengthSqToShowCatchersCatchAnim = 250.0f;

        public void Simulate(BallVisual ball, List<AthleteVisual> athletes)
        {
            m_Ball = ball;
            m_Athletes = athletes;

            // The list must not be empty here. The release handler also reads index 2, so the list
            // needs at least three athletes.
            m_Thrower = athletes[m_ThrowerIndex];

            m_currentStep = Steps.InitiateThrow;
        }

        public void Update(float dt)
        {
            switch (m_currentStep)
            {
                case Steps.InitiateThrow:
                    {
                        // m_drillStarted stops the throw from restarting while the release event
                        // is pending. UpdateCaughtState clears it for the next loop.
                        if (m_drillStarted == false)
                            InitiateThrow();
                    }
                    break;
                case Steps.Thrown:
                    {
                        UpdateThrownState(dt);
                    }
                    break;
                case Steps.Caught:
                    {
                        UpdateCaughtState(dt);
                    }
                    break;
            }
        }

        public void EndDrill()
        {
            // Needs Simulate to have run first, because it uses the stored thrower and ball.
            m_Thrower.State.Enter(AthleteState.Final.Fidget, "");
            if (m_Catcher != null)
                m_Ball.Launch((m_Catcher.Athlete.BonePositionWorld(RagdollBoneType.LeftHand) +
                m_Catcher.Athlete.BonePositionWorld(RagdollBoneType.RightHand)) * 0.5f);
        }

        protected void InitiateThrow()
        {
            m_drillStarted = true;
            // The ball is placed at the thrower's right foot before the throw animation starts.
            m_Ball.Launch(m_Thrower.Athlete.BonePositionWorld(RagdollBoneType.RightFoot));

            var ballReleaseEvent = m_Thrower.AthleteTimeline.RegisterEvent(BallReleasedEvent);
            // The handler is attached before the state is entered, so a release early in the
            // animation is not missed.
            ballReleaseEvent.Triggered += OnThrowBallAnimationReleaseEvent;
            m_Thrower.State.Enter(AthleteState.Final.FieldingGroundThrow);
        }

        void OnThrowBallAnimationReleaseEvent()
        {
            m_currentStep = Steps.Thrown;

            Vector3 target = Vector3.Zero;

            // The catcher is always the third athlete in the list.
            m_Catcher = m_Athletes[2];
            target = (m_Catcher.Athlete.BonePositionWorld(RagdollBoneType.LeftHand) +
                m_Catcher.Athlete.BonePositionWorld(RagdollBoneType.RightHand)) * 0.5f;

            target = target.Cast2D();

            // Launched toward the midpoint of the catcher's hands at 1.1 times the hit-ball
            // velocity.
            m_Ball.Launch(target, Settings.HitBall_Velocity * 1.1f, Settings.HitBall_MaxDelay);
        }

        void UpdateThrownState(float dt)
        {
            Vector3 leftHand = m_Catcher.Athlete.BonePositionWorld(RagdollBoneType.LeftHand);
            Vector3 rightHand = m_Catcher.Athlete.BonePositionWorld(RagdollBoneType.RightHand);

            if (m_Ball.Position.LengthSqFrom(leftHand) < c_lengthSqToBeConsideredCaught
            || m_Ball.Position.LengthSqFrom(rightHand) < c_lengthSqToBeConsideredCaught)
            {
                m_Ball.Stop();
                m_Ball.SetPosition((leftHand + rightHand) * 0.5f);
                m_Ball.ShowBall(false);

                // Starts the catch countdown. The ball stays stopped and hidden at the hands until
                // UpdateCaughtState shows it.
                m_remainingTimeForCatch = c_catchAnimDuration;
                m_currentStep = Steps.Caught;
            }
        }

        void UpdateCaughtState(float dt)
        {
            m_remainingTimeForCatch -= dt;

            // At zero or below, the step returns to InitiateThrow and m_drillStarted is cleared,
            // so the next Update throws again.
            if (m_remainingTimeForCatch <= 0.0f)
            {
                m_currentStep = Steps.InitiateThrow;
                m_drillStarted = false;
                return;
            }

            // With 0.6: a remaining time above 0.5 hides the ball and below 0.5 shows it. At
            // exactly 0.5 the ball is left unchanged. For example, after one frame of 0.1 the
            // remaining time is 0.5 and nothing changes; at 0.4 the ball is shown.
            if (m_remainingTimeForCatch < (c_catchAnimDuration - 0.1f))
                m_Ball.ShowBall();
            else if (m_remainingTimeForCatch > (c_catchAnimDuration - 0.1f))
                m_Ball.ShowBall(false);

            // Below 0.3 remaining, the ball follows the midpoint of the catcher's hands each
            // frame.
            if (m_remainingTimeForCatch < (c_catchAnimDuration - 0.3f) && m_Catcher != null)
            {
                Vector3 leftHand = m_Catcher.Athlete.BonePositionWorld(RagdollBoneType.LeftHand);
                Vector3 rightHand = m_Catcher.Athlete.BonePositionWorld(RagdollBoneType.RightHand);
                m_Ball.SetPosition((leftHand + rightHand) * 0.5f);
            }
        }
    }
}
