/*
 * Sequence that sends the ball back between catcher and pitcher. OnEnter freezes the state's time
 * scale and binds the throw-release callback; Update counts m_timeRemaining down and steps through
 * InitiateThrow, Thrown and Caught. Because the step and the timer start at InitiateThrow and 0,
 * the first Update restores time scale 1 and moves to Thrown. There, UpdateThrownState picks
 * either a short direct ball flight or an animated throw, based on the squared catcher-to-pitcher
 * distance. The sequence ends once either branch finishes, or early when an athlete or the ball is
 * missing, the catcher is behind the pitcher, or a fly ball ended in an error.
 */
using Ixtarex.StateMachine;
using System.Collections.Generic;
using UserInterface;
using Ixtarex.Util;
using SharedComponents;
using Ixtarex.VSSFramework;
using Ixtarex.Engine.Resources;
using Ixtarex.Engine.Components;
using Game.Components.Model;
using Ixtarex.Engine;
using Ixtarex.Aspects;
using Ixtarex.Engine.Aspects;
using Commentary = Ixtarex.VSSFramework.Commentary;
using Ixtarex.VSS;
using Jeeves.GameplayLib;
using Game.Events;

namespace Game
{
	public class VisualSequenceThrowBallToPitcher : VisualSequence
	{
        /// <summary>
        /// Compared with the squared distance between the two root positions, so distances up to
        /// about 10.5 units take the short branch. For example, 10 units gives 100 and takes it; 11
        /// units gives 121 and does not.
        /// </summary>
        private const float LENGTH_SQ_TO_SHOW_PITCHERS_CATCH_ANIM = 110.0f;
        private const float CATCH_ANIM_DURATION = 1.2f;
        private const float THROW_RELEASE_ANIM_DURATION = 1.5f;
        /// <summary>
        /// Used both as the flight duration of the ball's path and as the Caught timer in the short
        /// branch.
        /// </summary>
        private const float BALL_TRAVEL_TIME = 1.4f;

		private enum Steps
		{
			InitiateThrow,
            Thrown,
			Caught,
		}

        private Steps m_currentStep;
        /// <summary>
        /// Starts at 0 and is decremented on every Update whatever the step, so it is already
        /// negative when UpdateThrownState first checks it.
        /// </summary>
        private float m_timeRemaining;

        public override VisualSequenceType SequenceType
        {
            get { return VisualSequenceType.ThrowBallToPitcher; }
        }

        protected override List<AthleteVisual> AthletesInvolvedInSequence
        {
            get 
			{
				List<AthleteVisual> athletes = new List<AthleteVisual>();
                AthleteVisual catcher;
                // The catcher is added only when found; the pitcher is added unconditionally, even
                // if null.
                if (m_matchController.GameScene.GetLastActiveDefensiveAthlete(out catcher, (int)AthleteTagMask.Catcher))
                {
                    athletes.Add(catcher);
                }

                athletes.Add(m_matchController.GameScene.CurrentDefensiveSubController.Pitcher);

				return athletes;
			}
        }

		public override void OnEnter(IGameState state)
        {
            // Unbound again in OnExit; the bind and the unbind must stay paired.
            OnBase.BindCallback(OnThrowBallAnimationReleaseEvent);
            // Time scale stays at 0 until the first Update moves the step to Thrown.
            state.SetTimeScale(0.0f);
		}

        public override void Update(IGameState state, float dt)
        {
            m_timeRemaining -= dt;
            switch (m_currentStep)
            {
                case Steps.InitiateThrow:
                    if (m_timeRemaining <= 0.0f)
                    {
                        // In the long-throw branch, UpdateThrownState moves the step to
                        // Caught with 2.7 s on the timer. When that runs out, the sequence ends.
                        m_currentStep = Steps.Thrown;
                        if (state != null)
							state.SetTimeScale(1.0f);
                    }
                    break;
                case Steps.Thrown:
                    // A missing ball ends the sequence at once instead of waiting for a throw.
                    if (m_matchController.GameScene.Ball == null)
                    {
                        EndSequence();
                    }
                    else
                    {
                        UpdateThrownState(m_matchController.GameScene.Ball);
                    }
                    break;
                case Steps.Caught:
                    // In the short branch the ball driver's auto-destroy event also calls
                    // EndSequence, so both that event and this timer lead to the end.
                    if (m_timeRemaining <= 0.0f)
                    {
                        EndSequence();
                    }
                    break;

                default:
                    break;
            }
        }

        public override void OnExit(IGameState state)
        {
			OnBase.UnbindCallback(OnThrowBallAnimationReleaseEvent);
        }

		private void OnThrowBallAnimationReleaseEvent()
		{
			AthleteVisual pitcher = m_matchController.GameScene.CurrentDefensiveSubController.Pitcher;
			if (pitcher == null)
				return;

			AthleteVisual catcher;
			if (!m_matchController.GameScene.GetDefensiveAthleteByTag((int)AthleteTagMask.Catcher, out catcher) || catcher == null)
				return;

			GameObject ballObject = m_matchController.GameScene.Ball.GameObject;
			Vector3 catcherPos, pitcherPos;
			catcher.AthleteGameplayComponent.GetActionHandsStartWorldPosition(out catcherPos);
			pitcher.AthleteGameplayComponent.GetActionHandsStartWorldPosition(out pitcherPos);

			// Subtracts in place, leaving catcherPos holding the pitcher-to-catcher hand offset.
			catcherPos.SubtractThis(ref pitcherPos);
			
			// The animation parameter gets twice the hand distance; hands 4 units apart give 8.
			float length = catcherPos.Magnitude * 2;
            ballObject.GetAspect<AnimateableAspect>().AnimationController.SetFloat(AnimationIdentifiers.Parameters.throwLengthParameterKey, length);
		}

        private void UpdateThrownState(BallVisual ball)
        {
            if (ball == null) return;

            // Setup runs only once the timer is at or below zero. Each throw branch then resets
            // the timer, to 1.4 s or to 2.7 s.
            if (m_timeRemaining <= 0.0f)
            {
                ClientPlayState playstate = m_matchController.PlayState;

                AthleteVisual pitcher = m_matchController.GameScene.CurrentDefensiveSubController.Pitcher;
                if (pitcher == null)
                {
                    EndSequence();
                    return;
                }

                AthleteVisual catcher;
                if (!m_matchController.GameScene.GetDefensiveAthleteByTag((int)AthleteTagMask.Catcher, out catcher) || catcher == null)
                {
                    EndSequence();
                    return;
                }

                GameObject ballObject = ball.GameObject;

                // A fly ball resolved as an error skips the throw entirely.
                if (playstate.BallState == BallStateType.Flyball && playstate.Resolution == PlayResolution.Error)
                {
                    EndSequence();
                    return;
                }

                Vector3 targetPosition;
                Vector2 targetVelocity;

                Vector3 catcherPos;
                Vector3 pitcherPos;
                catcher.AthleteGameplayComponent.RootObject.GetWorldPosition(out catcherPos);
                pitcher.AthleteGameplayComponent.RootObject.GetWorldPosition(out pitcherPos);

                Vector3 delta = catcherPos - pitcherPos;

                Transform pitcherTransform;
                pitcher.AthleteGameplayComponent.RootObject.GetTransform(out pitcherTransform);
                Vector3 lookDirection = pitcherTransform.WorldMatrix.LookDirection;
                // The dot product is positive when the catcher lies ahead along the pitcher's look
                // direction. A negative value ends the sequence, while exactly 0 still proceeds.
                float dot = Vector3.DotProduct(ref delta, ref lookDirection);

                if (dot < 0)
                {
                    EndSequence();
                    return;
                }

                Vector3 start;
                pitcher.AthleteGameplayComponent.GetActionHandsStartWorldPosition(out start);

                Vector3 end;
                catcher.AthleteGameplayComponent.GetActionHandsStartWorldPosition(out end);

                // Any early return below leaves the step unchanged. Both throw branches then move
                // it on to Caught.
                m_currentStep = Steps.InitiateThrow;
                m_matchController.SetCommentaryFocusPoints(new Vector3[] { start, end }, true);

                targetPosition = new Vector3(0, 0, 0);
                // Only the X and Y of the pitcher-to-catcher hand offset are used, while the
                // target position stays at the origin.
                targetVelocity = new Vector2(end.X - start.X, end.Y - start.Y);

				if (delta.LengthSquared <= LENGTH_SQ_TO_SHOW_PITCHERS_CATCH_ANIM)
                {
                    // The catcher switches to PitcherForm, keeping its kinematics, before the ball
                    // is attached to it.
                    catcher.ChangeFormAndRetainKinematics(AthleteForm.PitcherForm);
					
					// The ball is parented first. The world-space flags below then place it at the
					// catcher's hands whatever the parent's transform.
					ballObject.SetParent(catcher.AthleteGameplayComponent.RootObject);

                    TransformFlags flags = new TransformFlags();
                    flags.UseWorldPosition = true;
                    flags.UseWorldOrientation = true;

                    // Position at the catcher's hands with the identity rotation.
                    Transform transform = new Transform(end, new Quaternion(0, 0, 0, 1));
                    ballObject.SetTransform(transform, flags);

                    // The path runs from the catcher's hands (end) to the pitcher's hands (start),
                    // the reverse of what the names suggest.
                    Point ballStart = new Point(end.X, end.Y, end.Z);
                    Point ballEnd = new Point(start.X, start.Y, start.Z);
                    Bezier bezier = new Bezier();
                    // Linear mode on all three axes, with only two control points, gives
                    // straight-line interpolation between them.
                    bezier.KeyPtsModeX = ModeEnum.ModeLinear;
                    bezier.KeyPtsModeY = ModeEnum.ModeLinear;
                    bezier.KeyPtsModeZ = ModeEnum.ModeLinear;
                    List<Point> controlPoints = new List<Point>();
                    controlPoints.Add(ballStart);
                    controlPoints.Add(ballEnd);
                    bezier.ControlPts = controlPoints;

                    BezierDriverObject bezierDriverObject = BezierLoader.Load(bezier);
                    bezierDriverObject.SetDuration(BALL_TRAVEL_TIME, true);
                    bezierDriverObject.SetPause(false);

                    DriverComponent driver = ballObject.GetComponent<DriverComponent>();
                    driver.AddDriverObject(bezierDriverObject);
                    // When the driver fires its auto-destroy event, the sequence ends.
                    driver.SetAutoDestroyEvent(delegate()
                    {
                        EndSequence();
                    });

                    m_timeRemaining = BALL_TRAVEL_TIME;

                    m_currentStep = Steps.Caught;
                }
                else
                {
                    //Should always be the pitcher for a pitch.
                    AthleteVisual throwingAthlete;
                    // Uses the match controller's lookup, not the GameScene lookup used for the
                    // catcher above.
                    if (!m_matchController.GetDefensiveAthleteByTag((int)AthleteTagMask.Pitcher, out throwingAthlete))
                    {
                        EndSequence();
                        return;
                    }

                    // The pitcher's at-bat animator is set from the current pitch number before
                    // both throw calls.
                    throwingAthlete.SetAnimatorAtBat(playstate.PitchNumber);
                    catcher.AthleteAtBatAnimationComponent.SetThrow(targetPosition, catchFromParent: true);
                    throwingAthlete.AthleteAtBatAnimationComponent.SetPitch(targetPosition, targetVelocity);
                    // 1.2 + 1.5 = 2.7 s before the sequence ends.
                    m_timeRemaining = CATCH_ANIM_DURATION + THROW_RELEASE_ANIM_DURATION;
                    m_currentStep = Steps.Caught;
					// The song and the ball sound effect are played once, when the throw begins.
					SongList.PlaySong("whoosh");
                    AudioManager.PlayGameObjectSFX("sfx_throw_ball", ball.GameObject);
                }
            }
        }
	}
}
