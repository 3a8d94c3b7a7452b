/*
 * Abstract base for pitchers. Init subscribes OnBallPitched to the world's game events. It stores
 * the batter, pitcher, field, ball and spline, and loads the at-bat team's pitch database, taking
 * its first pitch type as the default. Deinit unsubscribes and drops these references. The event
 * handlers write target, result, direction, pitch and trajectory into the shared PitchInfo and
 * update the field's target-zone texture; subclasses call them to drive a pitch. OnPitchChanged
 * also reports user choices over the network. The handlers write through PitchInfo, so it must
 * hold an object before any of them runs.
 */
using Game;
using SharedComponents.Component;
using System;
using Ixtarex;
using Ixtarex.Engine;
using Ixtarex.Casper;
using DB;
using UserInterface;
using PitchThrowResult = DB.PitchThrowResult;
using PitchThrowDirection = DB.PitchThrowDirection;

namespace Game
{
    public abstract partial class PitchingController
    {
        /// <summary>
        /// Used by UI
        /// </summary>
        public GenericCallback OnPitchBallEventReceived;

        protected AthleteVisual m_pitcher;
        protected AthleteVisual m_batter;
        protected World m_worldContext;
        protected PitchingCamera m_pitchingCamera;
        protected DatabaseComponent m_databaseComponent;
        protected FieldVisual m_field;
        protected BallVisual m_pitchedBall;
        protected BezierCurveRender m_pitchSplineVisual;
        /// <summary>
        /// Starts as the first pitch in the team's collection. Subclasses overwrite it.
        /// </summary>
        protected DB.PitchTypes m_pitchType;
        /// <summary>
        /// Set by FlagForUpdate and cleared on the next Update.
        /// </summary>
        protected bool m_needsUpdate;
        /// <summary>
        /// AutomatedPitchingController.ConfirmPitch clears this once the pitch is reported.
        /// </summary>
        protected bool m_pitchLocked;

        private PitchInfo m_pitchInfo;

        public PitchInfo PitchInfo { get => m_pitchInfo; protected set => m_pitchInfo = value; }

        protected PitchingTargetZone PitchingTargetZone { get; }

        public PitchingController(World worldContext)
        {
            m_worldContext = worldContext;
        }

        /// <summary>
        /// Needs a ClientMatchController to be current. The cast gives null otherwise, and the
        /// reads below would throw.
        /// </summary>
        virtual public void Init()
        {
            // Each Init adds the handler again, so Init and Deinit must be paired or OnBallPitched
            // runs several times per event.
            m_worldContext.GameEvents += OnBallPitched;
            ClientMatchController matchController = GameController.Instance().CurrentMatchController as ClientMatchController;
            m_batter = matchController.Stadium.AtBatTeam.Batter;
            m_pitcher = matchController.Stadium.AtBatTeam.FieldingDepthChart.Pitcher;
            m_field = matchController.Stadium.Field;
            m_pitchedBall = matchController.Stadium.Ball;
            m_pitchSplineVisual = matchController.Stadium.PitchSpline;
            // The database is chosen by the at-bat team identifier's numeric value.
            m_databaseComponent = DBCollection.Get().DatabaseComponent((int)matchController.Stadium.AtBatTeam.Identifier.m_value);
            // The pitch collection needs at least one entry, because index 0 becomes the default
            // pitch type.
            m_pitchType = m_databaseComponent.PitchesCollection.Get(0).PitchType;
        }

        virtual public void Deinit()
        {
            m_worldContext.GameEvents -= OnBallPitched;
            m_pitchingCamera = null;
            m_pitcher = null;
            m_batter = null;
            m_field = null;
        }

        virtual public void ShowSpline()
        {
        }

        virtual public void HideSpline()
        {
        }

        public void ZoomPitchingCameraOut()
        {
        }

        public void ResetPitchingCamera()
        {
        }

        virtual public void Update(float dt)
        {
            if (m_needsUpdate)
            {
                m_needsUpdate = false;
            }
        }

        public void FlagForUpdate()
        {
            m_needsUpdate = true;
        }

        public void UpdateSplineRotation()
        {
            if (m_batter == null)
            {
                return;
            }
        }
        #region Event listeners

        protected void OnPitchTargetSet(Coord coord, bool isUserTriggered)
        {
            // The coordinate is stored first so that the non-null check in ShowPitchRectangle
            // passes. The texture itself is chosen by the current result and direction.
            PitchInfo.PerformanceCoord = coord;
            ShowPitchRectangle(coord, PitchInfo.PerformanceResult, PitchInfo.PerformanceDirection);
            m_field.PitchingTargetZone.SetActive(true);
        }

        protected void OnPitchTargetUpdated(Coord coord, Vector2 coordFloat, bool isUserTriggered)
        {
            // Redraws the zone from the stored result and direction without storing the new
            // coordinate.
            ShowPitchRectangle(coord, PitchInfo.PerformanceResult, PitchInfo.PerformanceDirection);
            m_field.PitchingTargetZone.SetActive(true);
        }

        protected void OnGenericPitchActivated(PitchThrowResult performanceResult, PitchThrowDirection performanceDirection)
        {
            PitchInfo.PerformanceResult = performanceResult;
            PitchInfo.PerformanceDirection = performanceDirection;
            // The trajectory is derived from the result. The rectangle is redrawn using the zone's
            // own targeted coordinate, not PitchInfo's.
            PitchInfo.PerformanceParabola = GetGenericTrajectory(performanceResult);
            ShowPitchRectangle(m_field.PitchingTargetZone.GetTargetedCoord(), performanceResult, performanceDirection);
            TriggerPitchThrownHaptic(performanceResult);
        }

        protected void OnPitchInitiated(Pitche pitch, Coord coord, bool isUserTriggered)
        {
            PitchInfo.Pitche = pitch;
            PitchInfo.PerformanceCoord = coord;
            // The pitch's database result is cast straight to PitchThrowResult.
            PitchInfo.PerformanceResult = (PitchThrowResult)(pitch.GetDbResult);
            // Next(0, 5) gives 0 to 4, so the direction is one of the first five
            // PitchThrowDirection values.
            PitchInfo.PerformanceDirection = (PitchThrowDirection)(new System.Random().Next(0, 5));

            ShowPitchRectangle(coord, PitchInfo.PerformanceResult, PitchInfo.PerformanceDirection);
            m_field.PitchingTargetZone.SetActive(true);
            PerformPitchThrow(PitchInfo.PerformanceResult, PitchInfo.PerformanceDirection);
        }

        protected void OnPitchThrown(UserInterface.PitchThrowResult pitchThrowResult, bool isUserTriggered)
        {
            m_pitchedBall.ShowBall();

            // The UI enum is cast to the DB enum, so their numeric values must line up.
            PitchInfo.PerformanceResult = (PitchThrowResult)pitchThrowResult;

            // The ball is launched from the pitcher's right wrist.
            m_pitchedBall.Launch(m_pitcher.Athlete.BonePositionWorld(RagdollBoneType.RightWrist));
        }

        protected void ShowPitchRectangle(Coord coord, PitchThrowResult result, PitchThrowDirection direction)
        {
            // Nothing is drawn until a coordinate has been stored. Only the result and direction
            // pick the texture.
            if (PitchInfo.PerformanceCoord != null)
            {
                m_field.PitchingTargetZone.SetTexture(result, direction);
            }
            return;
        }

        protected void TriggerPitchThrownHaptic(PitchThrowResult pitchThrowResult)
        {
            // Maps each named result to a haptic type. Any other value plays nothing.
            switch (pitchThrowResult)
            {
                case PitchThrowResult.Perfect:
                    {
                        HapticFeedback.PlayHaptic(UIHapticFeedBack.TYPE.Boost);
                        break;
                    }
                case PitchThrowResult.Superb:
                    {
                        HapticFeedback.PlayHaptic(UIHapticFeedBack.TYPE.Special);
                        break;
                    }
                case PitchThrowResult.Inspired:
                    {
                        HapticFeedback.PlayHaptic(UIHapticFeedBack.TYPE.Good);
                        break;
                    }
                case PitchThrowResult.Good:
                    {
                        HapticFeedback.PlayHaptic(UIHapticFeedBack.TYPE.Neutral);
                        break;
                    }
                case PitchThrowResult.Bad:
                    {
                        HapticFeedback.PlayHaptic(UIHapticFeedBack.TYPE.Bad);
                        break;
                    }
                default:
                    break;
            }
        }

        protected void PerformPitchThrow(PitchThrowResult pitchThrowResult, PitchThrowDirection pitchThrowDirection)
        {
        }

        protected void OnPitchChanged(Pitche pitch, bool isUserTriggered)
        {
            PitchInfo.Pitche = pitch;
            // The trajectory uses the current PerformanceResult, so a result set later does not
            // change this trajectory.
            PitchInfo.PerformanceParabola = pitch.GetTrajectory(PitchInfo.PerformanceResult);
            // Only user-triggered changes are reported. Automated changes just update PitchInfo
            // and the spline.
            if (isUserTriggered == true)
            {
                UserInterface.PitchUpdate pitchUpdate = new UserInterface.PitchUpdate();
                int performanceResult = ((int)(PitchInfo.PerformanceResult));
                int direction = ((int)(PitchInfo.PerformanceDirection));
                pitchUpdate.m_performanceDirection = direction;
                pitchUpdate.m_performanceResult = performanceResult;
                // The player field here is the batter's identifier, while the team is the at-bat
                // team.
                pitchUpdate.m_playerID = m_batter.Identifier;
                pitchUpdate.m_teamID = m_worldContext.Stadium().AtBatTeam.Identifier;
                pitchUpdate.m_dbHash = UserInterface.PitchUpdate.CreatePerformanceHash(performanceResult, direction);
                SharedObjectId senderIdentifier = UtilGame.GameAI.Instance().PlayerId();
                pitchUpdate.SetSenderIdentifier(senderIdentifier);
                GameNetDataSender.SendAction(pitchUpdate);
                OnPitchSelectionReported(pitch);
            }
            // The spline is shown only when a spline visual exists and reports that it should
            // render.
            if (m_pitchSplineVisual != null && m_pitchSplineVisual.ShouldRender())
            {
                ShowSpline();
            }
        }

        protected void OnPitchSelectionReported(Pitche pitch)
        {
            double baseProb = pitch.SwingProbability;
            if (GetPitch(pitch.PitchType) == null)
            {
                // If GetPitch finds no pitch of this type, the base probability falls back to 0.5.
                baseProb = 0.5;
            }
            int numDescriptors = 0;
            // Descriptor adjustments apply only to a batter whose identifier value is 0. Any other
            // batter keeps numDescriptors at 0.
            switch (m_batter.Identifier.m_value)
            {
                case 0:
                    {
                        if (m_batter.Launching.Hittingcurveball == true)
                        {
                            numDescriptors++;
                        }
                        if (m_batter.Launching.Hittingpassive == true)
                        {
                            numDescriptors--;
                        }
                        if (m_batter.Launching.Swingsthreelow == true)
                        {
                            numDescriptors++;
                        }
                        // Seven or more strikes adds one descriptor.
                        if (m_batter.Variability.Strikes >= 7)
                        {
                            numDescriptors++;
                        }
                        // Each of the three preferences below adds 3 when the pitch matches its
                        // type and subtracts 3 otherwise. Several can add up, for example a
                        // curveball against a batter flagged for both Curveball and Laying gives
                        // +3 - 3 = 0.
                        if (m_batter.Variability.Curveball == true)
                        {
                            if (pitch.PitchType == PitchTypes.CurveBall)
                            {
                                numDescriptors += 3;
                            }
                            else
                            {
                                numDescriptors -= 3;
                            }
                        }
                        if (m_batter.Variability.Laying == true)
                        {
                            if (pitch.PitchType == PitchTypes.FourSeam)
                            {
                                numDescriptors += 3;
                            }
                            else
                            {
                                numDescriptors -= 3;
                            }
                        }
                        if (m_batter.Variability.FirstSwing == true)
                        {
                            if (pitch.PitchType == PitchTypes.Changeup)
                            {
                                numDescriptors += 3;
                            }
                            else
                            {
                                numDescriptors -= 3;
                            }
                        }
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            // Example: baseProb 0.7 with numDescriptors 4 gives (0.2 × 0.25) + (4 × 0.01) = 0.05 +
            // 0.04 = 0.09.
            float probOffset = (float)(baseProb - 0.5) * 0.25f + (float)numDescriptors * 0.01f;
        }

        private void OnBallPitched(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
        {
            // Only BallPitchedEvent is handled. Any other game event is ignored.
            if (gameEvent is BallPitchedEvent)
            {
                BallPitchedEvent ballPitchedEvent = (BallPitchedEvent)gameEvent;
                // Handled as user-triggered, using the pitch and coordinate carried by the event.
                OnPitchInitiated(ballPitchedEvent.Pitche, ballPitchedEvent.PerformanceCoord, true);
            }
        }
        #endregion
    }
}
