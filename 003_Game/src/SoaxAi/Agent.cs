/*
 * An agent chooses and runs one AiAction at a time. It keeps its own list of available actions,
 * scores them in ExectuteBestAction, stores the winner as CurrentAction and then runs that
 * action's logic. A skip flag set through SkipActionThisPhase makes the next ExectuteBestAction
 * return without choosing, and the selection path sets that flag itself, so the calls alternate
 * between choosing and doing nothing. Enabling, disabling and focus changes only take effect on a
 * real change, and the old focus target is told when it loses the agent.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace SoaxAi
{
    public class Agent
    {
        public delegate void OnActionModification(Agent agent, AiAction selectedAction);
        public delegate void OnAgentEvent(Agent agent);

        public object AttachedObject
        {
            get;
            private set;
        } = null;

        public string AgentName
        {
            get;
            private set;
        } = null;

        /// <summary>
        /// Each callback is optional and is checked for null before use; only its setter is public.
        /// </summary>
        public OnActionModification OnBestActionSelected { private get; set; } = null;
        public OnAgentEvent OnAiAgentEnabled { private get; set; } = null;
        public OnAgentEvent OnAiAgentDisabled { private get; set; } = null;

        #region General Functionality
        /// <summary>
        /// The manager is used later to look up actions by name and is passed to the EndsPlay
        /// action built in SetCurrentActionToEndsPlay.
        /// </summary>
        public Agent(string agentName, object attatchedObject, SoaxManager manager)
        {
            AttachedObject = attatchedObject;
            AgentName = agentName;
            m_manager = manager;
        }

        public AiAction CurrentAction { get; protected set; } = null;

        public bool HasCurrentAction
        {
            get
            {
                return CurrentAction != null;
            }
        }

        public bool HasCriticalAction
        {
            get
            {
                if (CurrentAction == null)
                    return false;

                return CurrentAction.IsCriticalAction;
            }
        }

        public bool HasFocusTarget
        {
            get
            {
                return m_focusTarget != null;
            }
        }

        public bool IsAgentEnabled
        {
            get
            {
                return m_isAgentActive;
            }
        }

        private SoaxManager m_manager = null;

        /// <summary>
        /// Created on the first AddAvailableAction and null until then; selection, clearing and
        /// removal all handle the null list.
        /// </summary>
        private List<AiAction> m_availableActions = null;

        private bool m_isAgentActive = false;

        /// <summary>
        /// Set by SkipActionThisPhase and consumed by the next ExectuteBestAction call, which
        /// clears it and returns without choosing.
        /// </summary>
        private bool m_skipNextAction = false;

        private ActionTarget m_focusTarget = null;
        #endregion

        #region Action Logic
        public void ClearAvaialableActions()
        {
            if (m_availableActions != null)
                m_availableActions.Clear();
        }

        /// <summary>
        /// A forced current action survives this call, so it stays current through the manager's
        /// reset of agent actions.
        /// </summary>
        public void ClearCurrentAction()
        {
            if (CurrentAction != null && CurrentAction.IsForcedAction)
                return;

            CurrentAction = null;
        }

        /// <summary>
        /// Builds a new EndsPlay action with empty logic and no target. It sets the skip flag so
        /// the next ExectuteBestAction returns, then runs the action with zero elapsed time. With a
        /// null target, SkipActionThisPhase writes no log line.
        /// </summary>
        public void SetCurrentActionToEndsPlay()
        {
            var endsPlayAction = new AiAction("EventEndsPlay", (agent, action, timePassed) => { }, m_manager, null, null, AiAction.AIActionType.EndsPlay);
            SkipActionThisPhase(endsPlayAction.Target);
            CurrentAction = endsPlayAction;
            CurrentAction.PerformAction(this, 0.0f);
        }

        public void AddActionsByName(List<string> actionsByName)
        {
            if (actionsByName == null)
                return;

            foreach (var name in actionsByName)
            {
                // Takes the first manager action with exactly that name. An unknown name yields
                // null, which AddAvailableAction ignores, and a repeated name is added again.
                var action = m_manager.AvailableActions.Find(availableAction => availableAction.Name == name);
                AddAvailableAction(action);
            }
        }

        public void AddAvailableAction(AiAction action)
        {
            if (action == null)
                return;

            if (m_availableActions == null)
                m_availableActions = new List<AiAction>();

            m_availableActions.Add(action);
        }

        public void RemoveAvailableAction(AiAction action)
        {
            if (action == null)
                return;

            if (m_availableActions == null)
                return;

            m_availableActions.Remove(action);
        }

        public void ExectuteBestAction(float timePassed)
        {
            // if we're skipping this action... reset and return
            if (m_skipNextAction)
            {
                m_skipNextAction = false;
                return; // already set to null previously so no need to clear here
            }

            // default to currently active action (for optimization purposes)
            AiAction toPerform = CurrentAction;
            // Starts as the current action only when that action is critical, so a scan that finds
            // no critical action keeps a running critical action.
            AiAction highestCriticalAction = HasCriticalAction ? CurrentAction : null;
            // UInt32.MinValue is 0, so a normal action needs a total above 0 to be picked, and
            // later actions must beat the best total strictly. For example, totals of 2.0 and then
            // 1.5 keep the first.
            float highestUtilityScore = UInt32.MinValue;

            // find best action to perform from list of available
            if (m_availableActions != null)
            {
                foreach (var action in m_availableActions)
                {
                    // Reset for each action but not for each condition, so every further true
                    // condition adds the calculator sum again. With a sum of 0.4 against a best of
                    // 0.6, the first true condition gives 0.4 and loses; a second gives 0.8 and
                    // wins.
                    float utility = 0.0f;

                    switch (action.ActionType)
                    {
                        case AiAction.AIActionType.Forced:
                            {
                                toPerform = action;
                                AddActionOutcomeReasonsToLog(action, "Set As Forced");
                                break; // forced actions are always top priority
                            }

                        case AiAction.AIActionType.EndsPlay:
                            {
                                // Unlike Forced, the scan goes on, so a later action in the list
                                // can still overwrite this pick before the critical check below.
                                toPerform = action;
                                AddActionOutcomeReasonsToLog(action, "Set As End Play");
                                break;
                            }

                        case AiAction.AIActionType.Critical:
                            {
                                // see if this action has a higher score that the current highest critical action
                                foreach (var condition in action.Conditions)
                                {
                                    if (condition.IsTrue(this, action))
                                    {
                                        utility = 1.0f;
                                        highestCriticalAction = action;
                                        action.AddConditionOutputReasonsToLog(condition, "IsTrue=True");
                                    }
                                    else
                                    {
                                        action.AddConditionOutputReasonsToLog(condition, "IsTrue=False");
                                    }
                                }
                                break;
                            }

                        default:
                            {
                                // see if this action has a higher score that the current highest action
                                foreach (var condition in action.Conditions)
                                {
                                    if (condition.IsTrue(this, action))
                                    {
                                        action.AddConditionOutputReasonsToLog(condition, "IsTrue=True");

                                        foreach (var valueCalculator in action.ValueCalculators)
                                        {
                                            action.AddCalculatorOutputReasonsToLog(valueCalculator, "utility=" + utility);
                                            utility += valueCalculator.GetValue(this, action);
                                        }

                                        AddActionOutcomeReasonsToLog(action, "totalUtility=" + utility);
                                        if (utility > highestUtilityScore)
                                        {
                                            toPerform = action;
                                            highestUtilityScore = utility;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        action.AddConditionOutputReasonsToLog(condition, "IsTrue=False");
                                    }
                                }
                                break;
                            }
                    }

                    // Also true when a forced CurrentAction is still the pick, which ends the scan
                    // after the first entry.
                    if (toPerform != null && toPerform.IsForcedAction) // does forced actions early-out so other conditionals don't get evaluated
                        break;
                }
            }

            // check if we have a critical action that should supersede the action we've decided on
            if ((toPerform == null || !toPerform.IsCriticalAction) && highestCriticalAction != null)
                toPerform = highestCriticalAction;

            // By this point, a critical action found in the scan, or a running critical
            // CurrentAction, has replaced any non-critical pick, forced ones included. Null means
            // no current action and nothing matched, and nothing changes.
            if (toPerform == null)
                return;

            // finally... see if decision we made is different from one a
            // callback function would like to override it with
            if (OnBestActionSelected != null)
                OnBestActionSelected(this, toPerform);

            // The callback above sees the choice but cannot swap it. This call always sets the
            // skip flag, and its log line names the outgoing CurrentAction rather than the new
            // one.
            SkipActionThisPhase(toPerform.Target, "OnBestActionSelected");

            CurrentAction = toPerform;
            // The logic runs after the assignment, so the action already sees itself as the
            // agent's CurrentAction.
            CurrentAction.PerformAction(this, timePassed);
        }

        public void SkipActionThisPhase(ActionTarget newActionTarget = null, string reasonForSkip = "")
        {
            if (newActionTarget != null)
            {
                // An empty reason adds nothing to the log; any other reason gets a REASON prefix
                // on a new line.
                if (reasonForSkip != "")
                    reasonForSkip = "\nREASON:" + reasonForSkip + ".";

                AddActionOutcomeReasonsToLog(CurrentAction, "actionTargetChange=" + newActionTarget.TargetName + " skipped. " + reasonForSkip);
            }
            m_skipNextAction = true;
        }

        public void SkipActionNextPhase(string reasonForSkip = "")
        {
            // A null target is passed, so this reason text is never logged; only the skip flag
            // changes.
            SkipActionThisPhase(null, "This method should never be called! " + reasonForSkip);
        }

        public void EnableAgent()
        {
            // Repeat calls return early, so the enable callback fires only when the state actually
            // changes.
            if (m_isAgentActive)
                return;

            m_isAgentActive = true;

            if (OnAiAgentEnabled != null)
                OnAiAgentEnabled(this);
        }

        public void DisableAgent()
        {
            if (!m_isAgentActive)
                return;

            m_isAgentActive = false;

            if (OnAiAgentDisabled != null)
                OnAiAgentDisabled(this);
        }
        #endregion

        #region Focus Target Logic
        public void FocusOnTarget(ActionTarget focusTarget)
        {
            if (focusTarget == null)
                return;

            // The old target receives OnLostAgentFocus before the new one is stored.
            if (m_focusTarget != null)
                ClearCurrentFocus();

            m_focusTarget = focusTarget;
        }

        public void ClearCurrentFocus()
        {
            if (m_focusTarget != null)
                m_focusTarget.OnLostAgentFocus(this);

            m_focusTarget = null;
        }
        #endregion

        #region Logging
        /// <summary>
        /// Calls to this method, including building their arguments, are removed unless
        /// LOG_AI_ACTIONS is defined where the caller is compiled.
        /// </summary>
        [Conditional("LOG_AI_ACTIONS")]
        public void AddActionOutcomeReasonsToLog(AiAction action, string details)
        {
            if (action == null)
                return;

            var logMessage = AgentName + " " + action.Name + ": " + details + ".";
            Debug.WriteLine(logMessage);
        }
        #endregion
    }
}
