/*
 * Turns touch input during the local player's stance phase into stance changes and sends the
 * stance to the server on a timer. OnEnter subscribes to six touch-handler events, starts the send
 * timer, and makes the current batter the stance performer; OnExit removes the same six handlers
 * and resets forms and menus. A touch on an athlete stores it as the target, and each later move
 * applies m_targetStanceProgress to it. That value goes either straight to the agent or through
 * MyAthleteController, depending on whether SetPlayerPitchHandler has stored a pitching
 * controller. Batter-position events reach the AthleteControlSystem through the MatchController
 * service, while Update uses the controller captured in OnEnter.
 */
using DB;
using Ixtarex.Engine.Math;

namespace Game
{
    public class VisualAthleteControlledMoveStateHandler : IGameStateHandler
    {
        private const float c_timeUntilSendServerUpdate = 0.1f; //Max time between sending stance info to the server
        private const float c_lerpTimeBetweenTouchMovement = 0.25f; //When you press down or lift your finger this is how long it takes to lerp the stance to the stationary stance

        private AgentTouchHandler m_agentTouchHandler;
        private Util.TimeTracker m_sendStanceUpdateTimer;
        private PitchingController m_playerPitchHandler;
        private ClientMatchController m_currentMatchController;
        private AthleteVisual m_targetedAgent;
        /// <summary>
        /// Set to 0 at each touch start and passed as is to ApplyStanceProgress.
        /// </summary>
        private float m_targetStanceProgress = 0.0f;

        /// <summary>
        /// True until SetPlayerPitchHandler stores a non-null controller; ApplyStanceProgress uses
        /// it to choose which stance path runs.
        /// </summary>
        private bool CanModifySplinePosition
        {
            get { return m_playerPitchHandler == null; }
        }

        /// <summary>
        /// state.Data must be a ClientMatchController: the as-cast yields null for any other type,
        /// and the next line would then throw a NullReferenceException.
        /// </summary>
        public void OnEnter(IGameState state)
        {
            var aiMatchController = state.Data as ClientMatchController;
            m_agentTouchHandler = aiMatchController.AthleteControlSystem.TouchHandler;
            m_agentTouchHandler.BatterPositionChangeEnd += OnBatterPositionChangeEnd;
            m_agentTouchHandler.BatterPositionChanged += OnBatterPositionChanged;
            m_agentTouchHandler.BatterPositionChangeBegan += OnBatterPositionChangeBegin;
            m_agentTouchHandler.OnAthleteTouchBegan += OnAthleteTouchBegan;
            m_agentTouchHandler.OnAthleteTouchMoved += OnAthleteTouchMoved;
            m_agentTouchHandler.OnAthleteTouchEnded += OnAthleteTouchExit;
            m_sendStanceUpdateTimer = new Util.TimeTracker(c_timeUntilSendServerUpdate);
            m_currentMatchController = aiMatchController;
            // The performer is the batter currently up in the player team's batting order at the
            // moment this handler is entered.
            AppManager.Service<MyAthleteController>().SetStancePerformer(m_currentMatchController.PlayerTeam.BattingTeam.BattingOrder.CurrentBatter);
        }

        public void OnExit(IGameState state)
        {
            // Reads m_currentMatchController, so OnEnter must have run before OnExit.
            AthleteControlSystem athleteControlSystem = m_currentMatchController.AthleteControlSystem;

            // Removes exactly the six handlers added in OnEnter, so the touch handler keeps no
            // references to this instance after exit.
            if (m_agentTouchHandler != null)
            {
                m_agentTouchHandler.BatterPositionChangeEnd -= OnBatterPositionChangeEnd;
                m_agentTouchHandler.BatterPositionChanged -= OnBatterPositionChanged;
                m_agentTouchHandler.BatterPositionChangeBegan -= OnBatterPositionChangeBegin;
                m_agentTouchHandler.OnAthleteTouchBegan -= OnAthleteTouchBegan;
                m_agentTouchHandler.OnAthleteTouchMoved -= OnAthleteTouchMoved;
                m_agentTouchHandler.OnAthleteTouchEnded -= OnAthleteTouchExit;
            }

            if (athleteControlSystem != null)
            {
                // Ends stance setting only when the local athlete is not batting.
                if (!athleteControlSystem.IsMyAthleteBatting())
                {
                    athleteControlSystem.EndSetStance();
                }

                // Reset the form strings
                athleteControlSystem.SetAgentForm(0); // 0 = Batting stance
            }
            // A StanceButtonHandler control must exist in the UI, because its result is used
            // without a check; the focus-order handler is optional and is tested through its
            // boolean conversion.
            var stanceButtonHandler = state.UserInterface.FindControl<StanceButtonHandler>();
            stanceButtonHandler.ResetMenus(m_playerPitchHandler);
            var focusOrderHandler = state.UserInterface.FindControl<FocusOrderHandler>();
            if (focusOrderHandler)
            {
                focusOrderHandler.ResetMenus(m_playerPitchHandler);
            }
        }

        public void Update(IGameState state, float dt)
        {
            AthleteControlSystem athleteControlSystem = m_currentMatchController.AthleteControlSystem;
            if (athleteControlSystem.IsMyAthleteBatting())
            {
                AthleteVisual agentVisual = athleteControlSystem.CurrentPlayerAgent;
                // Stance setting ends as soon as the athlete's visual no longer reports IsBatting,
                // even though the control system still counts it as the local batter.
                if (!agentVisual.IsBatting)
                {
                    athleteControlSystem.EndSetStance();
                }
            }
            UpdateTimeTillServerUpdate(dt);
        }

        public void SetPlayerPitchHandler(PitchingController handler)
        {
            m_playerPitchHandler = handler;
        }

        private void UpdateTimeTillServerUpdate(float dt)
        {
            // When the tracker reports that its interval has run out, the stance is sent and the
            // timer restarts. This limits sends to about one per c_timeUntilSendServerUpdate
            // seconds of accumulated dt.
            if (m_sendStanceUpdateTimer.UpdateIfActive(dt))
            {
                m_currentMatchController.AthleteControlSystem.TransmitStance();
                m_sendStanceUpdateTimer.Reset();
            }
        }

        /// <summary>
        /// Each of the three batter-position handlers resolves the AthleteControlSystem through the
        /// MatchController service on every call, and does nothing when that system is null. Begin,
        /// Changed and End map to BeginSetStance, ModifyStance and EndSetStance; End does not use
        /// its position.
        /// </summary>
        private void OnBatterPositionChangeBegin(float position)
        {
            AthleteControlSystem agentController = AppManager.Service<MatchController>().ClientMatchController.AthleteControlSystem;

            if (agentController != null)
            {
                agentController.BeginSetStance(position);
            }
        }

        private void OnBatterPositionChangeEnd(float position)
        {
            AthleteControlSystem agentController = AppManager.Service<MatchController>().ClientMatchController.AthleteControlSystem;

            if (agentController != null)
            {
                agentController.EndSetStance();
            }
        }

        private void OnBatterPositionChanged(float position)
        {
            AthleteControlSystem agentController = AppManager.Service<MatchController>().ClientMatchController.AthleteControlSystem;

            if (agentController != null)
            {
                agentController.ModifyStance(position);
            }
        }

        private void OnAthleteTouchBegan(Ixtarex.Engine.TouchPadEvent touchEvent)
        {
            m_targetStanceProgress = 0.0f;

            // The screen position is hit-tested against the athletes. A null result means the
            // touch missed, and later move events then apply no stance.
            m_targetedAgent = AppManager.Service<LegMatchDataController>().GetAgentAtScreenPosition(touchEvent.Position);
            if (m_targetedAgent != null)
            {
                ApplyStanceProgress();
            }
        }

        /// <summary>
        /// The first branch requires m_targetedAgent to be non-null. The second branch ignores the
        /// target and sets the progress on MyAthleteController.
        /// </summary>
        private void ApplyStanceProgress()
        {
            if (CanModifySplinePosition)
            {
                m_currentMatchController.AthleteControlSystem.ModifyAgentStance(m_targetedAgent, m_targetStanceProgress);
            }
            else
            {
                AppManager.Service<MyAthleteController>().ModifyStanceProgress(m_targetStanceProgress);
            }
        }

        private void OnAthleteTouchMoved(Ixtarex.Engine.TouchPadEvent touchEvent)
        {
            if ((m_targetedAgent != null))
            {
                if (m_currentMatchController.TouchMomentsListener != null)
                {
                    m_currentMatchController.TouchMomentsListener.CheckTouchScreenCoords(touchEvent.Position);
                }


                if (m_targetedAgent.IsBatting)
                {
                    // Stance moves are suppressed while any popup of the Batting group is open,
                    // but the target is kept.
                    bool isAnyMenuOpen = AppManager.Service<MatchController>().ClientMatchController.UserInterfaceState.HasPopupsOfGroupType(GameUIMenuGroupTypes.Batting);
                    if (!isAnyMenuOpen)
                    {
                        m_agentTouchHandler.UpdateAgentStanceMove(touchEvent.Position);
                    }
                }
                else
                {
                    // When the target has stopped batting it is dropped, so this move and all
                    // later moves until the next touch start do nothing.
                    m_targetedAgent = null;
                }
            }
            // Tested again because the block above can clear the target.
            if (m_targetedAgent != null)
            {
                ApplyStanceProgress();
            }
        }

        private void OnAthleteTouchExit(Ixtarex.Engine.TouchPadEvent touchEvent)
        {
            // On release, the last position goes to UpdateAgentStanceMove if the target is still
            // batting. The target itself stays set until the next touch start replaces it.
            if ((m_targetedAgent != null) && m_targetedAgent.IsBatting)
            {
                m_agentTouchHandler.UpdateAgentStanceMove(touchEvent.Position);
            }
            else
            {
                m_targetedAgent = null;
            }
        }
    }
}
