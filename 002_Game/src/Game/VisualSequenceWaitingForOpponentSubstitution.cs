/*
 * Sequence shown while the opponent makes a substitution. OnEnter sets up the menu's advanced
 * deployment panel for the opposing team. It returns quietly at the first missing or inactive
 * piece: menu state, menu world, cached fidget or panel object, team manager or state machine.
 * OnExit puts the menu's at-bat UI state machine into its OpponentsBatting state and sends the
 * scene's UIKeyFrame state machine back to its default state. Update does nothing, so this class
 * does not drive the end of the sequence.
 */
using System.Collections.Generic;
using Game.Components.Model;
using Ixtarex.Engine;
using Game.Events;
using SharedComponents;
using Ixtarex.Aspects;
using Ixtarex.Casper;
using Ixtarex.Engine.Components;
using Ixtarex.Sequences;
using Ixtarex.Engine.Menu;
using Ixtarex.Engine.Resources;
using Ixtarex.Engine.Timeline;
using Ixtarex.Util;
using Ixtarex.VSSFramework;
using Ixtarex.Engine.Aspects;

namespace Game
{
    public class VisualSequenceWaitingForOpponentSubstitution : VisualSequence
    {
        public override VisualSequenceType SequenceType
        {
            get
            {
                return VisualSequenceType.WaitingForOpponentSubstitution;
            }
        }

        protected override List<AthleteVisual> AthletesInvolvedInSequence
        {
            get { return new List<AthleteVisual>(); }
        }

        public override void OnEnter(IGameState state)
        {
            IGameState menuState = GameStateRegistry.Get().GetState(GameStateType.Menu);
            // The whole setup is skipped unless the menu state exists and is active.
            if (menuState == null || !menuState.IsActive)
                return;

            WorldReference menuWorld = menuState.ActiveWorld;
            if (menuWorld == null)
                return;

            GameObject fidget = null;
            GameObject advancedDeploymentPanel = null;
            // fidget serves only as a guard here; it must be cached and active.
            if (!m_matchController.CachedGameObjectsRegistry.TryGetCachedObject(CachedGameObjects.FidgetCharacter, out fidget) || !fidget.IsActive())
                return;
            if (!m_matchController.CachedGameObjectsRegistry.TryGetCachedObject(CachedGameObjects.AdvancedDeploymentPanel, out advancedDeploymentPanel) || !advancedDeploymentPanel.IsActive())
                return;

            AdvancedDeploymentPanelVisual panel = advancedDeploymentPanel.GetComponent<AdvancedDeploymentPanelVisual>();
            // A panel object without the AdvancedDeploymentPanelVisual component silently skips
            // the rest.
            if (panel != null)
            {
                TeamManager teamManager = m_matchController.TeamManagerInstance;
                if (teamManager == null)
                    return;

                // The position is looked up on the team other than the point-of-view team.
                int teamToAssess = teamManager.GetPOVOtherTeamId();

                // If there are AL athletes in the lineup, we want to transition to the Designated Hitter/Substitution position for handling the second batting spot specifically
                // If there are NL athletes in the lineup more generally, we want to use the lineup position instead, to handle getting the opponent's choice for batting vs pitching a specific spot
                int position = -1;
                bool isDH = false;
                BattingOrderHandler fullBattingOrderHandler = teamManager.GetBattingOrderHandler();
                // The handler type decides the branch. An ALBattingOrderHandler selects the DH
                // position; any other handler uses the current batter index.
                ALBattingOrderHandler battingOrderHandler = fullBattingOrderHandler as ALBattingOrderHandler;
                if (battingOrderHandler != null)
                {
                    position = (int)LineupPositionID.DH;
                    isDH = true;
                    // Called before the state machine and position lookups, so it still happens if
                    // those return early.
                    m_matchController.ShowDHSelectionForOpponent();
                }
                else
                {
                    position = fullBattingOrderHandler.GetCurrentBatterIndex();
                }


                AdvancedDeploymentPosition battingPosition;

                StateMachine advancedDeploymentStateMachine = null;
                if (!m_matchController.CachedGameObjectsRegistry.TryGetCachedObject(CachedGameObjects.AdvancedDeploymentStateMachine, out advancedDeploymentStateMachine))
                    return;

                // Needs both a successful lookup and a non-null position; for a non-DH position
                // nothing more is done here.
                if (panel.Deployment.BattingHandler.GetPositionOnTeam(teamToAssess, position, out battingPosition) && battingPosition != null)
                {
                    if (isDH)
                    {
                        string availableAthletesLocalizationHeader = Localization.Get("UI_ROSTER_CONTROLS_HEADER_CURRENTLY_AVAILABLE");
                        string availableAthletesLocalizationContent = Localization.Get("UI_ROSTER_CONTROLS_CONTENT_CURRENTLY_AVAILABLE");

                        // Only the DHSelect bar is filled, with the two localized strings as
                        // header and content.
                        advancedDeploymentStateMachine.GetComponent<AdvancedDeploymentStateMachineVisual>()
                                                      .PopulateBarWithHeaderAndContentForState(PanelSetting.DHSelect.ToString(), availableAthletesLocalizationHeader, availableAthletesLocalizationContent, false);
                    }
                }
            }
        }

        public override void OnExit(IGameState state)
        {
            // Restore the Batting Order and Station Panels
            IGameState menuState;
            MenuVisualsState menuVisualsState = GameStateRegistry.Get().GetState<MenuVisualsState>(GameStateType.MenuVisuals, out menuState);
            // Returns when the menu visuals state is missing or its state is inactive.
            if (menuVisualsState == null || !menuState.IsActive)
            {
                return;
            }

            WorldReference menuWorld = menuState.ActiveWorld;
            if (menuWorld == null)
            {
                return;
            }

            GameObjectRegistry menuRegistry = menuWorld.GameObjectManager.GetGameObjectRegistry();
            GameObject atBatVisualsUIHITMe = menuRegistry.GetGameObject(MenuVisualsState.ATBAT_UIHITME_ROOT_NAME);

            // The as cast yields null when the script is another type, and then the transition is
            // skipped.
            UIFSMViewController atBatVisualsUIHITMeFSMVisual = atBatVisualsUIHITMe.GetComponent<ScriptComponent>().Script as UIFSMViewController;
            UIFSMState nextUIFSMScreenToShow = null;
            // The transition happens only when a state named OpponentsBatting exists.
            if (atBatVisualsUIHITMeFSMVisual != null && atBatVisualsUIHITMeFSMVisual.Machine.GetState("OpponentsBatting", out nextUIFSMScreenToShow))
            {
                atBatVisualsUIHITMeFSMVisual.Machine.Transition(nextUIFSMScreenToShow);
            }

            // The scene half runs after the menu half, so an early return below still leaves the
            // menu transition in place.
            WorldReference sceneWorld = m_matchController.GameScene.World;
            GameObjectRegistry registry = sceneWorld.GameObjectManager.GetGameObjectRegistry();

            StateMachineComponent smc;
            // Without a UIKeyFrame state machine component, or without its default state, OnExit
            // ends here.
            if (!registry.TryGetComponent(HCMSharedObjects.UIKeyFrame, out smc))
                return;
            State uiKeyFrameState;
            if (!smc.Machinery.GetState(HCMSharedObjects.State_Default, out uiKeyFrameState))
                return;

            smc.Machinery.Transition(uiKeyFrameState);
        }

        public override void Update(IGameState state, float dt)
        {
        }
    }
}
