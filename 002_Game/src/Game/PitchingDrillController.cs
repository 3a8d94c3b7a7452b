/*
 * Plays a repeating pitch-and-return animation between a pitcher and a catcher. Simulate stores
 * ball and athletes and sets StartPitching, and Update runs the work for the current step.
 * StartPitching puts the ball in the pitcher's right hand and plays PitchToFielders. Its
 * BallReleased event launches the ball toward the catcher. A catch check and a 0.6 countdown lead
 * to CatcherReturn, where the catcher's own release sends the ball back. The catcher's completion
 * callback leads to CollectBall, then ReturnToMound. There, the PitcherWarmup event leads to
 * PostDrill and the next pitch. m_pitchId stamps each pitch so that old retry timers do nothing.
 */
using Ixtarex.Engine;
using SharedComponents.Component;

namespace Game
{
    public class PitchingDrillController
    {
        /// <summary>
        /// Steps run in declaration order, and PostDrill loops back to StartPitching.
        /// </summary>
        private enum Steps
        {
            StartPitching,
            Pitching,
            Caught,
            CatcherReturn,
            CollectBall,
            ReturnToMound,

            PostDrill
        }

        private BallVisual m_ball;
        private AthleteVisual m_pitcher;
        private AthleteVisual m_catcher;
        float m_remainingTimeForCatch;
        /// <summary>
        /// Countdown for PostDrill, set from c_pitcherWarmupDuration when the PitcherWarmup event
        /// fires.
        /// </summary>
        float m_pitcherWarmupRemainingTime = 0;
        Steps m_currentStep;
        bool m_drillStarted;
        /// <summary>
        /// Incremented by each StartPitching. Retry timers capture it and do nothing once it has
        /// moved on.
        /// </summary>
        int m_pitchId;

        const string BallReleasedEvent = "BallReleased";
        const float c_catchAnimDuration = 0.6f;
        const float c_lengthSqToBeConsideredCaught = 2.0f;
        const float c_lengthSqToShowCatchersCatchAnim = 250.0f;
        /// <summary>
        /// With 0, PostDrill ends on the first Update with a positive dt: 0 - 0.016 is below zero.
        /// With dt 0 it waits.
        /// </summary>
        const float c_pitcherWarmupDuration = 0.0f;

        public void Simulate(BallVisual ball, AthleteVisual pitcher, AthleteVisual catcher)
        {
            m_ball = ball;

            m_pitcher = pitcher;
            m_catcher = catcher;
            m_currentStep = Steps.StartPitching;
        }

        public void Update(float dt)
        {
            switch (m_currentStep)
            {
                case Steps.StartPitching:
                    {
                        // m_drillStarted is set by StartPitching and never cleared in this class.
                        // Only the first pitch starts here; later pitches start from
                        // UpdatePostDrillState.
                        if (m_drillStarted == false)
                            StartPitching();
                    }
                    break;
                case Steps.Pitching:
                    {
                        UpdateThrownState(dt);
                    }
                    break;
                case Steps.Caught:
                    {
                        UpdateCaughtState(dt);
                    }
                    break;
                case Steps.CatcherReturn:
                    {
                        UpdateCatcherReturnState(dt);
                    }
                    break;
                case Steps.CollectBall:
                    {
                        UpdateCollectBallState(dt);
                    }
                    break;
                // No work per frame here. The step changes when the pitcher's PitcherWarmup event
                // fires.
                case Steps.ReturnToMound:
                    break;
                case Steps.PostDrill:
                    {
                        UpdatePostDrillState(dt);
                    }
                    break;
            }
        }

        public void EndDrill()
        {
            // Needs Simulate to have run. Both athletes go to Fidget and the ball is sent to the
            // midpoint of the pitcher's hands.
            m_catcher.State.Enter(AthleteState.Final.Fidget);
            m_pitcher.State.Enter(AthleteState.Final.Fidget);
            m_ball.Launch((m_pitcher.Athlete.BonePositionWorld(RagdollBoneType.LeftHand) +
            m_pitcher.Athlete.BonePositionWorld(RagdollBoneType.RightHand)) * 0.5f);
        }

        protected void StartPitching()
        {
            m_drillStarted = true;
            m_pitchId++;

            m_ball.Launch(m_pitcher.Athlete.BonePositionWorld(RagdollBoneType.RightHand));

            var pitcherPitchEvent = m_pitcher.AthleteTimeline.RegisterEvent(BallReleasedEvent);
            pitcherPitchEvent.Triggered += OnPitchingBallReleaseEvent;

            // The completion callback and release handler are attached before the state is
            // entered, so neither event is missed.
            m_pitcher.State.RegisterCompletionCallback(OnPitchingAnimationFinished);
            m_pitcher.State.Enter(AthleteState.Final.PitchToFielders);

            // A separate 10 s timer re-enters the pitch state if this pitch's ball has not been
            // released by then.
            int pitchId = m_pitchId;
            GenericCallback startPitchCallback = () =>
            {
                if (pitchId != m_pitchId || m_currentStep != Steps.StartPitching)
                    return;
                m_pitcher.State.Enter(AthleteState.Final.PitchToFielders);
            };

            TimerManager.Instance().AddTimer(Timer.Create(startPitchCallback).SetDuration(10f));
        }

        void OnPitchingAnimationFinished()
        {
            // Unregister first so this callback runs once per pitch. The delayed coroutine
            // registers it again only when it retries the pitch.
            m_pitcher.State.UnregisterCompletionCallback(OnPitchingAnimationFinished);
            // The pitch id is captured so that both nested timers can give up if a newer pitch has
            // started.
            int pitchId = m_pitchId;

            GenericCallback startPitchCallback = () =>
            {
                // A retry attaches the release handler and completion callback again, in the same
                // order as StartPitching, before re-entering the pitch state.
                GenericCallback coroutine = () =>
                {
                    if (pitchId != m_pitchId || m_currentStep != Steps.StartPitching)
                        return;
                    var pitcherPitchEvent = m_pitcher.AthleteTimeline.RegisterEvent(BallReleasedEvent);
                    pitcherPitchEvent.Triggered += OnPitchingBallReleaseEvent;

                    m_pitcher.State.RegisterCompletionCallback(OnPitchingAnimationFinished);
                    m_pitcher.State.Enter(AthleteState.Final.PitchToFielders);
                };

                TimerManager.Instance().AddTimer(Timer.Create(coroutine).SetDuration(10.0f));
            };

            // If no new pitch has started and the ball was not released, the pitch is retried
            // 0.5 s + 10 s = 10.5 s after the animation ends.
            TimerManager.Instance().AddTimer(Timer.Create(startPitchCallback).SetDuration(0.5f));
        }

        void OnPitchingBallReleaseEvent()
        {
            m_currentStep = Steps.Pitching;

            // Aimed at 75% left hand and 25% right hand. For example, left at (0,0,0) and right at
            // (4,0,0) gives (1,0,0).
            m_ball.Launch(m_catcher.Athlete.BonePositionWorld(RagdollBoneType.LeftHand) * 0.75f + 
                m_catcher.Athlete.BonePositionWorld(RagdollBoneType.RightHand) * 0.25f);
        }

        /// <summary>
        /// The catcher's throw state is entered, then its release handler and completion callback
        /// are attached.
        /// </summary>
        void CatcherReturn()
        {
            m_currentStep = Steps.CatcherReturn;
            m_catcher.State.Enter(AthleteState.Final.FieldingGroundThrow);

            var catcherReleaseBallEvent = m_catcher.AthleteTimeline.RegisterEvent(BallReleasedEvent);
            catcherReleaseBallEvent.Triggered += OnCatcherBallReleaseEvent;

            m_catcher.State.RegisterCompletionCallback(OnCatcherThrowAnimationComplete);
        }

        private void OnCatcherBallReleaseEvent()
        {
            // Aimed at 25% of the pitcher's left hand and 75% of the right hand, mirroring the
            // weighting of the pitch.
            m_ball.Launch(m_pitcher.Athlete.BonePositionWorld(RagdollBoneType.LeftHand) * 0.25f +
            m_pitcher.Athlete.BonePositionWorld(RagdollBoneType.RightHand) * 0.75f);
            m_ball.ShowBall(true);
        }

        void OnCatcherThrowAnimationComplete()
        {
            m_catcher.State.UnregisterCompletionCallback(OnCatcherThrowAnimationComplete);
            m_catcher.State.Enter(AthleteState.Final.Fidget);

            // m_remainingTimeForCatch is reused to hold the catcher's timeline time at this point.
            // CollectBall measures against it.
            m_remainingTimeForCatch = m_catcher.AthleteTimeline.CurrentTime;
            m_currentStep = Steps.CollectBall;
        }

        void UpdateThrownState(float dt)
        {
            Vector3 leftHand = m_catcher.Athlete.BonePositionWorld(RagdollBoneType.LeftHand);
            Vector3 rightHand = m_catcher.Athlete.BonePositionWorld(RagdollBoneType.RightHand);

            // Same catch rule as the fielding drill: a squared distance below 2 from either hand.
            if (m_ball.Position.LengthSqFrom(leftHand) < c_lengthSqToBeConsideredCaught
            || m_ball.Position.LengthSqFrom(rightHand) < c_lengthSqToBeConsideredCaught)
            {
                m_ball.Stop();
                m_ball.SetPosition((leftHand + rightHand) * 0.5f);
                m_ball.ShowBall(false);

                m_remainingTimeForCatch = c_catchAnimDuration;
                m_currentStep = Steps.Caught;
            }
        }

        void UpdateCaughtState(float dt)
        {
            m_remainingTimeForCatch -= dt;

            if (m_remainingTimeForCatch <= 0.0f)
            {
                // When the countdown runs out, the catcher throws the ball back.
                CatcherReturn();
                return;
            }

            if (m_remainingTimeForCatch < (c_catchAnimDuration - 0.1f))
                m_ball.ShowBall();
            else if(m_remainingTimeForCatch > (c_catchAnimDuration - 0.1f))
                m_ball.ShowBall(false);

            if (m_remainingTimeForCatch < (c_catchAnimDuration - 0.3f))
            {
                Vector3 leftHand = m_catcher.Athlete.BonePositionWorld(RagdollBoneType.LeftHand);
                Vector3 rightHand = m_catcher.Athlete.BonePositionWorld(RagdollBoneType.RightHand);
                m_ball.SetPosition((leftHand + rightHand) * 0.5f);
            }
        }

        void UpdateCatcherReturnState(float dt)
        {
            float normalizedTime = m_catcher.AthleteTimeline.CurrentTime;

            // Shows the ball while the catcher's remaining state time is between half of
            // m_remainingTimeForCatch minus 1 and half of it. On entry that field still holds what
            // the Caught countdown left, which is zero or just below.
            if (m_catcher.State.FiniteState.RemainingTimeSec < m_remainingTimeForCatch / 2 && 
                m_catcher.State.FiniteState.RemainingTimeSec > m_remainingTimeForCatch / 2 - 1)
                m_ball.ShowBall(true);
        }

        void UpdateCollectBallState(float dt)
        {
            float normalizedTime = m_catcher.AthleteTimeline.CurrentTime;

            // With r the stored time and t the current timeline time, the step continues while t <
            // r/2. For example, with r = 2: the ball is hidden for t in (0.5, 0.95), pinned to the
            // hands for t > 0.7, and the step moves on once t reaches 1.
            if (m_remainingTimeForCatch - normalizedTime > m_remainingTimeForCatch / 2)
            {
                if (m_remainingTimeForCatch - normalizedTime > (m_remainingTimeForCatch / 2.0f + 0.05f) &&
                    m_remainingTimeForCatch - normalizedTime < (m_remainingTimeForCatch / 2.0f + 0.5f))
                    m_ball.ShowBall(false);

                if (m_remainingTimeForCatch - normalizedTime < m_remainingTimeForCatch / 2.0f + 0.3f)
                {
                    Vector3 leftHand = m_catcher.Athlete.BonePositionWorld(RagdollBoneType.LeftHand);
                    Vector3 rightHand = m_catcher.Athlete.BonePositionWorld(RagdollBoneType.RightHand);
                    m_ball.SetPosition((leftHand + rightHand) * 0.5f);
                }

                return;
            }

            OnPitcherReturnedToMound();
        }

        void OnPitcherReturnedToMound()
        {
            m_currentStep = Steps.ReturnToMound;
            m_catcher.State.Enter(AthleteState.Final.Fidget);

            // The PitcherWarmup handler is attached before the pitcher enters
            // FieldingGroundToBase, so the event cannot fire unseen.
            var pitcherWarmupEvent = m_pitcher.AthleteTimeline.RegisterEvent("PitcherWarmup");
            pitcherWarmupEvent.Triggered += () => 
            {
                m_pitcherWarmupRemainingTime = c_pitcherWarmupDuration;
                m_currentStep = Steps.PostDrill;
            };
            m_pitcher.State.Enter(AthleteState.Final.FieldingGroundToBase);
        }

        void UpdatePostDrillState(float dt)
        {
            m_pitcherWarmupRemainingTime -= dt;

            if (m_pitcherWarmupRemainingTime < 0.0f)
            {
                // StartPitching is called directly, because the m_drillStarted guard in Update
                // would no longer start a new pitch.
                m_currentStep = Steps.StartPitching;
                StartPitching();
            }
        }
    }
}
