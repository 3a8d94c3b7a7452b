/*
 * Abstract base for batter control. Init finds the batter and ball through the current match
 * controller: a client match, used only when no AI match controller exists, or a royal match.
 * Update plays or stops the batter's stance dust. When a pending move has stopped, it also
 * broadcasts a move-end message and resets facing and camera offset. Swing and bunt triggers
 * update SwingState and the interactive control screen. The Send methods end any batter move
 * before sending a swing or bunt action through GameNetDataSender. After BlockSwings, triggers put
 * SwingState back to None.
 */
using Ixtarex.Engine;
using System;
using System.Linq;
using UserInterface;

namespace Game
{
    public abstract class BattingController
    {
        /// <summary>
        /// Stage of the batter's current action. BuntTriggered picks Bunting or BuntingCanceled
        /// from its flag, and a blocked trigger sets None.
        /// </summary>
        public enum SwingStateType
        {
            None,
            Swinging,
            Bunting,
            BuntingCanceled,
            PerformedBattingAction
        }

        public ClientMatchController MatchController { get; }
        public RoyalMatchController RoyalController { get; }

        /// <summary>
        /// The setter is protected, so only subclasses change the swing stage.
        /// </summary>
        public SwingStateType SwingState { protected set => m_swingState = value; get => m_swingState; }
        public bool HasPerformedBattingAction { get; }

        protected World m_world;
        protected FieldVisual m_field;
        protected AthleteVisual m_batter;
        protected BallVisual m_ball;
        protected float m_targetWindUp;
        ClientMatchController m_matchController;
        RoyalMatchController m_royalController;
        bool m_shouldBroadcastMoveEnd;
        bool m_swingBlocked;
        bool m_ballPassedThroughBuntPlane;
        SwingStateType m_swingState;
        /// <summary>
        /// Squared XZ distance from the origin within which the stance dust may play. It is written
        /// only through the protected setter below and starts at 0.
        /// </summary>
        float m_batterStanceDustDistanceSq;

        /// <summary>
        /// Only the world and field are taken here. Batter and ball are found later in Init, once a
        /// match controller is current.
        /// </summary>
        public BattingController(World world)
        {
            m_world = world;
            m_field = world.Stadium().Field;
        }

        public bool IsSwinging { get; }
        public bool AreSwingPlanesEnabled { get; }
        protected float m_batterStanceDustDistanceSqUpdate { set => m_batterStanceDustDistanceSq = value; }

        public virtual void Init()
        {
            m_matchController = GameController.Instance().CurrentMatchController as ClientMatchController;
            m_royalController = GameController.Instance().CurrentMatchController as RoyalMatchController;

            // The client path is used only when no AI match controller exists. If neither branch
            // applies, m_batter and m_ball keep their earlier values, which are null on the first
            // Init.
            if (m_matchController != null && AIManager.Instance().AIMatchController == null)
            {
                m_batter = m_matchController.Stadium.AtBatTeam.Batter;
                m_ball = m_matchController.Stadium.Ball;
            }
            else if (m_royalController != null)
            {
                m_batter = m_royalController.PlayerTeamInfo.TeamCtrl.Team.Batter;
                m_ball = m_royalController.Stadium.Ball;
            }
        }

        public virtual void Deinit()
        {
            // Removes OnBuntUIEvent from the interactive control screen's bunt listeners.
            GameUIController.Instance().GetElement<GameUIElement_ControlScreenGame_Interactive>().RemoveBuntActivatedListener(OnBuntUIEvent);
        }

        public void BlockSwings()
        {
            m_swingBlocked = true;
        }

        public void ShowSwingPlanes()
        {
        }

        public virtual void Update(float dt)
        {
            if ((m_batter != null) && (m_batter.Dust != null))
            {
                // The bench check looks at the team's current batter, not at m_batter. Client
                // matches look in BenchAtBatTeam, and royal matches look in the team's OutPlayers.
                bool isBatterOnBench = false;
                if ((m_matchController != null))
                    isBatterOnBench = m_matchController.Stadium.BenchAtBatTeam.Contains(m_matchController.Stadium.AtBatTeam.Batter);
                else if (m_royalController != null)
                    isBatterOnBench = m_royalController.PlayerTeam.TeamCtrl.OutPlayers.Contains(m_royalController.PlayerTeam.TeamCtrl.Team.Batter);

                // Dust plays only when all four conditions hold: the batter is not benched, this
                // is not an AutomatedBattingController, the batter is within the squared stance
                // distance, and no batting action has been performed. Otherwise a playing effect
                // is stopped.
                if (isBatterOnBench == false && !(this is AutomatedBattingController) &&
                    m_batter.PointDistSqXZ(Vector3.Zero) <= m_batterStanceDustDistanceSq && SwingState != SwingStateType.PerformedBattingAction)
                {
                    m_batter.Dust.Play();
                }
                else if (m_batter.Dust.IsPlaying() == true)
                {
                    m_batter.Dust.Stop();
                }
            }

            if (m_shouldBroadcastMoveEnd && m_batter != null && m_batter.IsMoving == false)
            {
                // The flag is cleared after one send, so the move-end goes out once and not on
                // every later still frame.
                SharedObjectId id = m_batter.Identifier;
                Batter_Move_Controller_End toSend = new Batter_Move_Controller_End(id);
                GameNetDataSender.SendAction(toSend);
                m_shouldBroadcastMoveEnd = false;
                // Facing and camera offset are reset to the same values used after a move-end in
                // SendSwingBatAction and SendBuntAction.
                m_batter.FaceDirection(0f, 0.1f);
                m_batter.SetFirstPersonCameraOffset(new Vector3(0f, 3.755f, -0.35f));
            }
        }

        public virtual void OnSwingUIEvent()
        {
        }

        /// <summary>
        /// Enabling a bunt while the batter is moving sends the move-end right away. It also clears
        /// the pending flag so Update does not send a second one.
        /// </summary>
        public virtual void OnBuntUIEvent(bool buntEnabled)
        {
            if (m_batter != null && m_batter.IsMoving == true && buntEnabled == true)
            {
                m_shouldBroadcastMoveEnd = false;
                SharedObjectId id = m_batter.Identifier;
                Batter_Move_Controller_End toSend = new Batter_Move_Controller_End(id);
                GameNetDataSender.SendAction(toSend);
            }
        }

        /// <summary>
        /// Stored here and used later: BuntTriggered gives it to the ball and to the Batter_Bunt
        /// message.
        /// </summary>
        public virtual void OnSwingWindUpUIEvent(float value)
        {
            m_targetWindUp = value;
        }

        /// <summary>
        /// Records that the ball crossed the bunt plane and shows it. BuntTriggered later hides the
        /// ball and clears this record.
        /// </summary>
        public void PassBallThroughBuntPlane(bool wasHitByPitcher)
        {
            m_ballPassedThroughBuntPlane = true;
            m_ball.ShowBall();
        }

        public void SendStealAction()
        {
            // A move-start is sent only when a batter exists and is not in a finite state.
            if (m_batter != null && !m_batter.IsFiniteState())
            {
                SharedObjectId id = m_batter.Identifier;
                Batter_Move_Controller_Start byMessage = new Batter_Move_Controller_Start(id);
                GameNetDataSender.SendAction(byMessage);
            }
        }

        protected void SwingTriggered()
        {
            // The swipe indicator is hidden before the block check, so it is hidden for blocked
            // swings as well.
            GameUIController.Instance().GetElement<GameUIElement_ControlScreenGame_Interactive>().ShowSwipeIndicator(false);
            if (m_swingBlocked == true)
            {
                SwingState = SwingStateType.None;
                return;
            }
        }

        protected void BuntTriggered(bool buntEnabled)
        {
            // Order matters. The running batting-ball animation is stopped and the state set
            // first. The ball then gets the swing time and wind-up before the bunt message reads
            // the ball's stance and curve values.
            m_world.Stadium().BallControllerBatting.KillCurrentAnimation();
            SwingState = buntEnabled ? SwingStateType.Bunting : SwingStateType.BuntingCanceled;
            GameUIController.Instance().GetElement<GameUIElement_ControlScreenGame_Interactive>().ShowSwipeIndicator(false);
            m_ball.ResetSkipUpdateBallPassThroughCameraTimer();
            // A squared XZ distance of 10 means within about 3.16 units of the origin. The dust
            // here also needs a field and a batter not in a finite state.
            if (m_field != null && m_batter != null && m_batter.PointDistSqXZ(Vector3.Zero) <= 10f && !m_batter.IsFiniteState())
            {
                m_batter.Dust.Play();
            }
            m_world.Stadium().HitBall = null;
            GameUIController.Instance().DeactivateElement(GameUIController.Instance().GetElement<GameUIElement_ControlScreenGame_Interactive>());
            m_ball.SetSwingExecutionTime(Time.CurrentTime);
            m_ball.SetWindUpValue(m_targetWindUp);
            // This path always sends isTimingLate as true.
            SendBuntAction(m_ball.AthleteStanceAtSwing, true);
            if (m_ballPassedThroughBuntPlane == true)
            {
                m_ballPassedThroughBuntPlane = false;
                m_ball.ShowBall(false);
            }
            // The block check runs after the bunt message has already been sent, so a blocked bunt
            // is still broadcast and only SwingState is reset.
            if (m_swingBlocked == true)
            {
                SwingState = SwingStateType.None;
            }
        }

        protected void SendSwingBatAction(float swingValue, float pitchProgressAtSwing, float athleteStanceAtSwing)
        {
            if (m_batter != null && !m_batter.IsFiniteState())
            {
                SharedObjectId id = m_batter.Identifier;
                // A moving batter is stopped first, so receivers get the move-end before the
                // swing. The message queue is resumed unless the pitcher is automated.
                if (m_batter.IsMoving == true)
                {
                    if (!(m_world.Stadium().BallControllerPitching is AutomatedPitchingController))
                        GameNetDataSender.ResumeMessagesQueueProcessing();
                    Batter_Move_Controller_End message = new Batter_Move_Controller_End(id);
                    GameNetDataSender.SendAction(message);
                    m_batter.FaceDirection(0f, 0.1f);
                    m_batter.SetFirstPersonCameraOffset(new Vector3(0f, 3.755f, -0.35f));
                }
                // Curve strength and side are read from the ball at send time, together with the
                // caller's swing, progress and stance values.
                Batter_Swing_Bat message2 = new Batter_Swing_Bat(id, swingValue, pitchProgressAtSwing, athleteStanceAtSwing, m_ball.CurveStrength, m_ball.CurveSide);
                GameNetDataSender.SendAction(message2);
            }
        }

        protected void SendBuntAction(float athleteStanceAtSwing, bool isTimingLate)
        {
            if (m_batter != null && !m_batter.IsFiniteState())
            {
                SharedObjectId id = m_batter.Identifier;
                // Same move-end handling as in SendSwingBatAction, so the bunt arrives after the
                // move has ended.
                if (m_batter.IsMoving == true)
                {
                    if (!(m_world.Stadium().BallControllerPitching is AutomatedPitchingController))
                        GameNetDataSender.ResumeMessagesQueueProcessing();
                    Batter_Move_Controller_End message = new Batter_Move_Controller_End(id);
                    GameNetDataSender.SendAction(message);
                    m_batter.FaceDirection(0f, 0.1f);
                    m_batter.SetFirstPersonCameraOffset(new Vector3(0f, 3.755f, -0.35f));
                }
                // The message carries the wind-up last stored by OnSwingWindUpUIEvent.
                Batter_Bunt message2 = new Batter_Bunt(id, athleteStanceAtSwing, m_targetWindUp, isTimingLate, m_ball.CurveStrength, m_ball.CurveSide);
                GameNetDataSender.SendAction(message2);
            }
        }
    }
}
