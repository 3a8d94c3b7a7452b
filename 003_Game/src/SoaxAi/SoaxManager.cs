using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SoaxAi
{
    /// <summary>
    /// Loads actions, conditions and value calculators from JSON settings and owns the agents. It
    /// runs the per-frame decision passes within a millisecond budget. Delegates must be registered
    /// before the settings are loaded, because entries are resolved by name as they are read.
    /// </summary>
    public class SoaxManager
    {
        public delegate int AgentTeamIdentifierMethod(Agent agent);
        public delegate void SortAiAgentsDelegate(List<Agent> aiAgents);
        public delegate void OnActionTargetCreatedDelegate(ActionTarget actionTarget);

        public delegate void AiActionLoaded(AiAction action);
        public delegate void AiActionConditionLoaded(Condition condition);
        public delegate void AiActionValueCalculatorLoaded(ValueCalculator calculator);
        public delegate void AiActionLogDelegate(SoaxManager aiManager, int decisionGeneration);

        public const string AI_PROPERTIES_KEY = "Properties";

        public AiAction CriticalAction
        {
            get;
            private set;
        } = null;

        public Agent CriticalAgent
        {
            get;
            private set;
        } = null;

        public SortAiAgentsDelegate AiAgentsSorter
        {
            private get;
            set;
        } = null;

        public AiActionLoaded OnAiActionLoaded
        {
            private get;
            set;
        } = null;

        public AiActionConditionLoaded OnAiActionConditionLoaded
        {
            private get;
            set;
        } = null;

        public AiActionValueCalculatorLoaded OnAiActionValueCalculatorLoaded
        {
            private get;
            set;
        } = null;

        public AgentTeamIdentifierMethod AgentTeamIdentifier = null;

        public AiActionLogDelegate AiActionLogMethod
        {
            private get;
            set;
        } = null;

        #region General Functionality
        /// <summary>
        /// A new list on every access. Cache it when reading it in a loop.
        /// </summary>
        public List<AiAction> AvailableActions
        {
            get
            {
                return m_actions.Values.ToList();
            }
        }

        /// <summary>
        /// The live list, not a copy. Changing it during PerformAgentActions shifts the resume
        /// index onto other agents.
        /// </summary>
        public List<Agent> AiAgents
        {
            get
            {
                return m_aiAgents;
            }
        }

        /// <summary>
        /// A filtered snapshot, or null when no agent list exists.
        /// </summary>
        public List<Agent> EnabledAiAgentsOnly
        {
            get
            {
                if (m_aiAgents != null)
                    return m_aiAgents.Where(agent => agent.IsAgentEnabled).ToList();

                return null;
            }
        }

        public List<Agent> DisabledAiAgentsOnly
        {
            get
            {
                if (m_aiAgents != null)
                    return m_aiAgents.Where(agent => !agent.IsAgentEnabled).ToList();

                return null;
            }
        }

        public string AiDataFolder
        {
            private get; set;
        } = String.Empty;

        public string AiConfigFilenameOnly
        {
            private get; set;
        } = String.Empty;

        public string AiConfigDefaultJson
        {
            get;
        }

        public bool IsPickingAgentActions
        {
            get;
            private set;
        } = false;

        /// <summary>
        /// Keyed by entry name. Actions look conditions and calculators up here while being built,
        /// so those maps must be filled first.
        /// </summary>
        private Dictionary<string, AiAction> m_actions = new Dictionary<string, AiAction>();
        private Dictionary<string, Condition> m_conditions = new Dictionary<string, Condition>();
        private Dictionary<string, ValueCalculator> m_valueCalculators = new Dictionary<string, ValueCalculator>();
        private Dictionary<string, ActionTarget> m_actionTargets = new Dictionary<string, ActionTarget>();

        private Dictionary<Type, List<ActionTarget>> m_actionTargetTypeMap = new Dictionary<Type, List<ActionTarget>>();

        private Dictionary<string, AiAction.ActionLogic> m_actionLogicDelegates = new Dictionary<string, AiAction.ActionLogic>();
        private Dictionary<string, Condition.ConditionDelegate> m_conditionDelegates = new Dictionary<string, Condition.ConditionDelegate>();
        private Dictionary<string, ValueCalculator.CalculatorDelegate> m_valueCalculatorDelegates = new Dictionary<string, ValueCalculator.CalculatorDelegate>();

        private Dictionary<Type, List<JObject>> m_actionTemplatesForTargetTypes = new Dictionary<Type, List<JObject>>();
        private Dictionary<string, List<AiAction>> m_actionsCreatedForTemplateName = null;

        private Dictionary<Type, object> m_registries = null;

        private List<Agent> m_aiAgents = null;
        private int m_decisionGeneration = 0;

        /// <summary>
        /// Where PerformAgentActions resumes after running out of budget. It returns to 0 only
        /// after the last agent.
        /// </summary>
        private int m_currentAgentIndex = 0;
        private long m_aiFrameBudget = 0;
        private Stopwatch m_aiFrameTimer = null;
        #endregion

        #region Action Loading
        /// <summary>
        /// Every action entry must contain the ValueCalculators, Conditions and Actions keys, or it
        /// is rejected.
        /// </summary>
        private bool AreJsonKeysValid(JObject configIn)
        {
            // make sure we're not missing any keys
            if (configIn.ContainsKey(ValueCalculator.TYPE_KEY) == false)
                return false;

            if (configIn.ContainsKey(Condition.TYPE_KEY) == false)
                return false;

            if (configIn.ContainsKey(AiAction.TYPE_KEY) == false)
                return false;

            return true;
        }

        /// <summary>
        /// A missing or unresolvable TargetType counts as valid. Only a type that resolves but has
        /// no registered targets fails.
        /// </summary>
        private bool AreTargetKeysValid(JObject configIn, string targetName)
        {
            var targetType = DetermineTargetType(configIn);
            if (targetType == null)
                return true;

            // check to see if the target type exists, if it doesn't then this is an error case
            if (m_actionTargetTypeMap.ContainsKey(targetType))
                return true;

            Debug.WriteLine("Unable to load AI Action: " + targetName + ". The TargetType is not valid!");
            return false;
        }

        private Type DetermineTargetType(JObject actionConfigIn)
        {
            var actionTarget = actionConfigIn[AiAction.TARGET_TYPE_KEY];
            if (actionTarget == null)
                return null;

            // Type.GetType needs an assembly-qualified name unless the type is in the calling
            // assembly or mscorlib. Otherwise it returns null.
            var targetType = Type.GetType(actionTarget.ToString());
            if (targetType == null)
                return null;

            return targetType;
        }

        /// <summary>
        /// Entries are handled in JSON order. A later plain entry with the same key replaces the
        /// earlier action.
        /// </summary>
        public void LoadActionsFromConfig(JObject actionsConfig)
        {
            foreach (var actionJson in actionsConfig)
            {
                var validKeys = AreJsonKeysValid(actionJson.Value as JObject);
                if (validKeys == false)
                {
                    Debug.WriteLine("Unable to load AI Action: " + actionJson.Key + ". Suspected Json Error, check to make sure all braces are nested properly");
                    continue;
                }

                var validTargetKeys = AreTargetKeysValid(actionJson.Value as JObject, actionJson.Key);
                if (validTargetKeys == false)
                {
                    Debug.WriteLine("Unable to load AI Action: " + actionJson.Key + ". Suspected Json Error, TargetType is either invalid or doesn't exist");
                    continue;
                }

                var extendsAction = actionJson.Value[AiAction.EXTEND_KEY];
                var overridesAction = actionJson.Value[AiAction.OVERRIDE_KEY];
                var isTemplateOnly = actionJson.Value[AiAction.TEMPLATE_ONLY_KEY];

                if (isTemplateOnly != null)
                {
                    var actionTarget = DetermineTargetType(actionJson.Value as JObject);
                    if (actionTarget == null)
                    {
                        Debug.WriteLine("Unable to load AI Action: " + actionJson.Key + ". Templates must have an associated ActionTarget defined in order to function properly!");
                        continue;
                    }

                    // Templates are kept as raw JSON per target type and are not built into
                    // actions here.
                    if (m_actionTemplatesForTargetTypes.ContainsKey(actionTarget))
                        m_actionTemplatesForTargetTypes[actionTarget].Add(actionJson.Value as JObject);
                    else
                        m_actionTemplatesForTargetTypes[actionTarget] = new List<JObject>() { actionJson.Value as JObject };
                }
                else if (extendsAction != null || overridesAction != null)
                {
                    // see if this action should extend a pre-existing action (make sure that the action exists first)
                    // OR if this action should overwrite a pre-existing action (make sure the action exists first)
                    string actionToModify = (overridesAction != null) ? overridesAction.ToString() : extendsAction.ToString();
                    // Overrides takes precedence when both keys are present. If the named action
                    // already exists, this entry is skipped.
                    if (m_actions.Keys.Contains(actionToModify) == false)
                    {
                        // we failed to modify an existing action, just create a new one with the specified properties this time instead
                        var newAction = ContructBaseAction(actionJson.Key, actionJson.Value as JObject);
                        m_actions[actionJson.Key] = newAction;
                        if (OnAiActionLoaded != null)
                            OnAiActionLoaded(newAction);
                    }
                    else
                    {
                        continue;
                    }
                }
                else
                {
                    var newAction = ContructBaseAction(actionJson.Key, actionJson.Value as JObject);
                    // Any per-target clones made in the build step are stored and announced before
                    // this base action.
                    m_actions[actionJson.Key] = newAction;
                    if (OnAiActionLoaded != null)
                        OnAiActionLoaded(newAction);
                }
            }
        }

        public void LoadConditionsFromConfig(JObject conditionsConfig)
        {
            foreach (var conditionJson in conditionsConfig)
            {
                var newCondition = ContructBaseCondition(conditionJson.Key, conditionJson.Value as JObject);
                if (newCondition != null)
                    m_conditions[conditionJson.Key] = newCondition;
            }
        }

        public void LoadValueCalculatorsFromConfig(JObject valueCalculatorsConfig)
        {
            foreach (var valueCalculatorJson in valueCalculatorsConfig)
            {
                var newValueCalculator = ContructBaseValueCalculator(valueCalculatorJson.Key, valueCalculatorJson.Value as JObject);
                if (newValueCalculator != null)
                    m_valueCalculators[valueCalculatorJson.Key] = newValueCalculator;
            }
        }
        #endregion

        #region Various Ways Of Generating A New Action (Constructor, or Templates, or Extension/Override of Action)
        /// <summary>
        /// Builds one action from its JSON entry. The ActionLogic key must be present. An
        /// unregistered logic name only logs and leaves the action without logic.
        /// </summary>
        private AiAction ContructBaseAction(string newActionName, JObject actionJson)
        {
            var logicKey = actionJson[AiAction.LOGIC_KEY];
            m_actionLogicDelegates.TryGetValue(logicKey.ToString(), out var actionLogic);
            if (actionLogic == null)
                Debug.WriteLine("Unable to find action logic delegate named: " + logicKey);

            var actionTypeJson = actionJson[AiAction.ACTION_TYPE_KEY];
            AiAction.AIActionType actionType;
            if (actionTypeJson != null)
            {
                // Names are matched case-sensitively. A missing or unknown ActionType falls back
                // to Normal.
                if (Enum.TryParse(actionTypeJson.ToString(), out actionType) == false)
                    actionType = AiAction.AIActionType.Normal;
            }
            else
                actionType = AiAction.AIActionType.Normal;

            // determine if this action has custom properties
            var customProperties = new Dictionary<string, object>();
            JToken propertiesKey;
            if (actionJson.TryGetValue(AiAction.PROPERTIES_KEY, out propertiesKey))
            {
                List<PropertyDefinition> propertyDefinitions = JsonConvert.DeserializeObject<List<PropertyDefinition>>(propertiesKey.ToString());
                if (propertyDefinitions != null)
                {
                    foreach (var definition in propertyDefinitions)
                        customProperties[definition.Name] = definition.Value;
                }
            }

            // Written after the custom properties, so a "TemplateName" property from JSON is
            // always replaced by the entry name.
            customProperties[AiAction.TEMPLATE_NAME_KEY] = newActionName;

            // determine if this action has target
            // NOTE: default to null if the target doesn't exist, it does
            // not necessarily mean that the action is invalid
            var actionTarget = DetermineActionTarget(actionJson);
            var targetType = DetermineTargetType(actionJson);

            // create new action
            var newAction = new AiAction(newActionName, actionLogic, this, customProperties, actionTarget, actionType);

            // determine if it has a target name to look for
            var actionTargetName = actionJson[AiAction.TARGET_NAME_KEY];
            if (actionTargetName != null)
                newAction.TargetName = actionTargetName.ToString();

            var lookAtTargetName = actionJson[AiAction.LOOK_AT_TARGET_NAME];
            if (lookAtTargetName != null)
                newAction.LookAtTargetName = lookAtTargetName.ToString();

            // build any conditions that may exist for this action
            var conditionsProperty = actionJson["Conditions"];
            if (conditionsProperty != null)
            {
                // JSON order is kept. This matters because scoring stops at the first condition
                // that wins. Unknown names are logged and skipped.
                foreach (var conditionName in conditionsProperty)
                {
                    if (m_conditions.TryGetValue(conditionName.ToString(), out var condition))
                        newAction.AddCondition(condition);
                    else
                        Debug.WriteLine("Unable to find condition named: " + conditionName);
                }
            }

            // build any value calculators that may exist for this action
            var valueCalculatorsProperty = actionJson["ValueCalculators"];
            if (valueCalculatorsProperty != null)
            {
                foreach (var calculatorName in valueCalculatorsProperty)
                {
                    if (m_valueCalculators.TryGetValue(calculatorName.ToString(), out var calculator))
                        newAction.AddValueCalculator(calculator);
                    else
                        Debug.WriteLine("Unable to find value calculator named: " + calculatorName);
                }
            }

            // see if we're dealing with a targetted action or not
            if (actionTarget == null && targetType != null)
            {
                // find other action target(s) to copy from
                m_actionTargetTypeMap.TryGetValue(targetType, out var targetTypeList);
                // One clone per registered target of this type, named "<action>_<target>". For
                // example, "Open" with target "gate" becomes "Open_gate". An existing name is left
                // as is.
                if (targetTypeList != null)
                {
                    foreach (var availableTarget in targetTypeList)
                    {
                        var cloneOfAction = CloneActionWithNewTargetName(newAction, availableTarget.TargetName);
                        var cloneOfActionName = newActionName + "_" + availableTarget.TargetName;

                        if (m_actions.ContainsKey(cloneOfActionName) == false)
                        {
                            m_actions.Add(cloneOfActionName, cloneOfAction);

                            if (OnAiActionLoaded != null)
                                OnAiActionLoaded(cloneOfAction);
                        }
                    }
                }
            }

            return newAction;
        }

        private AiAction CloneActionWithNewTargetName(AiAction actionToClone, string targetName)
        {
            var clone = actionToClone.Clone();
            clone.TargetName = targetName;

            return clone;
        }

        private Condition ContructBaseCondition(string conditionName, JObject conditionJson)
        {
            // need valid json key
            var conditionDelegateKey = conditionJson[Condition.DELEGATE_KEY];
            // A condition returns null without logging when the delegate key is missing or
            // unregistered, or the expected result is missing.
            if (conditionDelegateKey == null)
                return null;

            // need valid delegate to construct this condition
            Condition.ConditionDelegate conditionDelegate;
            m_conditionDelegates.TryGetValue(conditionDelegateKey.ToString(), out conditionDelegate);
            if (conditionDelegate == null)
                return null;

            // need expected delegate result json key
            var expectedDelegateResultKey = conditionJson[Condition.RESULT_KEY];
            if (expectedDelegateResultKey == null)
                return null;

            var aiPropertiesKey = conditionJson.GetValue(Condition.PROPERTIES_KEY);
            var customPropertiesMap = DetermineCustomProperties(aiPropertiesKey);

            // Convert.ToBoolean accepts "true"/"false" in any case and throws FormatException for
            // any other text.
            var expectedDelegateResult = Convert.ToBoolean(expectedDelegateResultKey.ToString());

            var newCondition = new Condition(conditionName, expectedDelegateResult, customPropertiesMap, conditionDelegate);
            if (OnAiActionConditionLoaded != null)
                OnAiActionConditionLoaded(newCondition);

            return newCondition;
        }

        private ValueCalculator ContructBaseValueCalculator(string calculatorName, JObject calculatorJson)
        {
            // need valid json keys
            var calculatorDelegateKey = calculatorJson[ValueCalculator.DELEGATE_KEY];
            var scalarKey = calculatorJson[ValueCalculator.SCALAR_KEY];
            var baseValueKey = calculatorJson[ValueCalculator.BASE_VALUE_KEY];
            // All three keys are required; otherwise null is returned without a log message.
            if (calculatorDelegateKey == null || scalarKey == null || baseValueKey == null)
                return null;

            // need valid delegate to construct this value calculator
            ValueCalculator.CalculatorDelegate calculatorDelegate;
            m_valueCalculatorDelegates.TryGetValue(calculatorDelegateKey.ToString(), out calculatorDelegate);
            if (calculatorDelegate == null)
                return null;

            var aiPropertiesKey = calculatorJson[ValueCalculator.PROPERTIES_KEY];
            var customPropertiesMap = DetermineCustomProperties(aiPropertiesKey);

            // A number, or a number in a string, is read with a decimal point whatever the culture.
            var scalar = (float)scalarKey;
            var baseValue = (float)baseValueKey;

            var newValueCalculator = new ValueCalculator(calculatorName, baseValue, scalar, customPropertiesMap, calculatorDelegate);

            if (OnAiActionValueCalculatorLoaded != null)
                OnAiActionValueCalculatorLoaded(newValueCalculator);

            return newValueCalculator;
        }

        /// <summary>
        /// A property list with a repeated Name keeps the last Value. With no properties the map is
        /// empty, not null.
        /// </summary>
        private Dictionary<string, object> DetermineCustomProperties(JToken aiPropertiesKey)
        {
            var customPropertiesMap = new Dictionary<string, object>();
            if (aiPropertiesKey != null)
            {
                List<PropertyDefinition> propertyDefinitions = JsonConvert.DeserializeObject<List<PropertyDefinition>>(aiPropertiesKey.ToString());
                if (propertyDefinitions != null)
                {
                    foreach (var definition in propertyDefinitions)
                        customPropertiesMap[definition.Name] = definition.Value;
                }
            }

            return customPropertiesMap;
        }

        /// <summary>
        /// A new target instance is created per action and is not added to m_actionTargets. Types
        /// that are not ActionTarget give null through the as cast.
        /// </summary>
        private ActionTarget DetermineActionTarget(JObject actionJson)
        {
            var targetType = DetermineTargetType(actionJson);
            if (targetType == null)
                return null;

            // check to see if we're not an action template ... this ensures that we don't create templates for templates
            var isActionTemplate = actionJson[AiAction.TEMPLATE_ONLY_KEY];
            if (isActionTemplate != null)
                return null;

            // create action template
            var actionTarget = Activator.CreateInstance(targetType) as ActionTarget;
            return actionTarget;
        }
        #endregion

        #region AI Agent System
        /// <summary>
        /// Does nothing when no budget or timer is set. Otherwise the timer is paused, so the
        /// critical pass is not charged to the agent budget.
        /// </summary>
        public void StartPickingAIActions()
        {
            if (m_aiFrameBudget <= 0 || m_aiFrameTimer == null)
                return;

            // set the flag for actions being picked
            IsPickingAgentActions = true;

            // stop the timer (will be resumed later where we left off)
            m_aiFrameTimer.Stop();
        }

        /// <summary>
        /// The sorter only runs at index 0. Reordering mid-pass would make the resume index point
        /// at a different agent.
        /// </summary>
        public void SortAiAgents()
        {
            if (AiAgentsSorter != null && m_currentAgentIndex == 0)
                AiAgentsSorter(m_aiAgents);

            // reset our critical levels
            CriticalAction = null;
            CriticalAgent = null;
        }

        /// <summary>
        /// Lets agents without a current action search for a critical action. It keeps the last one
        /// found by an agent of a team other than the current holder's. Only an EndsPlay action is
        /// then handed to idle enabled agents of other teams. AgentTeamIdentifier must be set
        /// whenever a critical action can occur.
        /// </summary>
        public void PerformCriticalAction()
        {
            foreach (var aiAgent in m_aiAgents)
            {
                if (aiAgent.IsAgentEnabled == false || aiAgent.HasCurrentAction || aiAgent.HasCriticalAction)
                    continue; // agents that dont' have an action to pick do not partake in the decision making ...

                // This call also stores the chosen action as the agent's current action, so the
                // agent is skipped later in this frame.
                aiAgent.ExectuteBestAction(-1.0f); // -1.0f is a flag for finding critical action only ...

                // check to see if this action belongs to this team, OR a different (independent) team
                if (CriticalAction != null)
                {
                    if (CriticalAgent == null)
                        continue;

                    // Both critical properties are always assigned together below, so
                    // CriticalAgent is set here.
                    var currentCriticalTeamId = AgentTeamIdentifier(CriticalAgent);
                    var nextCriticalTeamId = AgentTeamIdentifier(aiAgent);

                    // agent's actions are never critical with each other
                    if (currentCriticalTeamId == nextCriticalTeamId)
                        continue;
                }

                // only critical actions are considered
                if (aiAgent.HasCriticalAction == false)
                    continue;

                // The first agent with a critical action always claims it. Later ones only replace
                // it when they are on a different team.
                CriticalAction = aiAgent.CurrentAction;
                CriticalAgent = aiAgent;
            }

            // resolve our critical level by updating all of the AI agents with the critical action or ...
            // only doing it for our own team in case critical action is against independent teams
            if (CriticalAction != null)
            {
                foreach (var aiAgent in m_aiAgents)
                {
                    // Removed with the logging build flag, including its AgentTeamIdentifier call.
                    aiAgent.AddActionOutcomeReasonsToLog(aiAgent.CurrentAction, "CRITICAL ACTION FOR TEAM: " + AgentTeamIdentifier(CriticalAgent).ToString());

                    if (aiAgent == CriticalAgent)
                        continue; // don't update our own agent since this will wreck "SkipActionThisPhase" logic

                    if (aiAgent.IsAgentEnabled == false || aiAgent.HasCurrentAction || aiAgent.HasCriticalAction)
                        continue; // agents that dont' have an action to pick do not partake in the decision making ...

                    var currentCriticalTeamId = AgentTeamIdentifier(CriticalAgent);
                    var agentCriticalTeamId = AgentTeamIdentifier(aiAgent);

                    // agent's actions are never critical with each other
                    if (currentCriticalTeamId == agentCriticalTeamId)
                        continue;

                    // handling the action where we're setting the end game results ... we want every other agent to cease
                    // otherwise the agent that made the threat could vanish from the game immediately and other agents might end up in endlessly bad loops
                    if ((CriticalAction.ActionType == AiAction.AIActionType.EndsPlay) == false)
                        continue;

                    // agents that receive this critical action MUST follow the critical actions given to them ... skip the next phase
                    // NOTE: this will cause all actions to be skipped, thereby ignoring one of the above "continue" checks (by design)
                    if (aiAgent.HasCurrentAction == false)
                        aiAgent.SetCurrentActionToEndsPlay();
                }
            }

            // reset our ai frame timer
            m_aiFrameTimer.Start();
            // The Stopwatch resumes from its elapsed time; Start does not reset it.
            IsPickingAgentActions = false; // re-enable action picking
        }

        /// <summary>
        /// Runs agents in list order from the saved index until the timer reaches the budget. At
        /// least one agent is handled per call, because the check comes after execution. An empty
        /// list resets the index to 0.
        /// </summary>
        public void PerformAgentActions(float timePassed)
        {
            while (m_currentAgentIndex < m_aiAgents.Count)
            {
                var aiAgent = m_aiAgents[m_currentAgentIndex];
                if (aiAgent.IsAgentEnabled == false)
                {
                    m_currentAgentIndex++;
                    continue; // disabled agents do not partake in the decision making ...
                }

                // NOTE: we need to EXECUTE the action before performing this next check,
                // otherwise we wont have an action to even perform
                if (aiAgent.HasCurrentAction)
                {
                    aiAgent.AddActionOutcomeReasonsToLog(aiAgent.CurrentAction, "USING PREVIOUS ACTION FOR OPTIMIZATION PURPOSES!");
                    m_currentAgentIndex++;
                    continue; // agents that already have an action to pick do not partake in the decision making ...
                }

                // pick the AI agent's best action to perform
                aiAgent.ExectuteBestAction(timePassed);

                // The agent that crosses the budget still counts as done, so the next call starts
                // after it.
                if (m_aiFrameTimer.ElapsedMilliseconds >= m_aiFrameBudget)
                {
                    m_currentAgentIndex++;
                    break;
                }

                m_currentAgentIndex++;
            }

            // NOTE: if our frame timer means we're over budget and StartPickingAIActions is called from a separate thread, setting it to zero's will still get picked-up
            if (m_currentAgentIndex == m_aiAgents.Count)
                m_currentAgentIndex = 0;
        }

        public void ResetCriticalAction()
        {
            CriticalAction = null;
            CriticalAgent = null;
        }

        /// <summary>
        /// Available lists are emptied, so agents need their actions added again before they can
        /// choose. Forced actions stay current.
        /// </summary>
        public void ResetAgentsActions()
        {
            foreach (var aiAgent in m_aiAgents)
            {
                aiAgent.ClearCurrentAction();
                aiAgent.ClearAvaialableActions();
            }
        }

        public void ResetActionTargets()
        {
            foreach (var actionTarget in m_actionTargets.Values)
                actionTarget.ClearAgentFocus();
        }
        #endregion

        #region Backwards Compatibility
        /// <summary>
        /// Keyed by the method's name, which must match the ActionLogic string in JSON. A later
        /// method with the same name, even from another class, replaces the earlier one.
        /// </summary>
        public void RegisterDelegate(AiAction.ActionLogic actionLogic)
        {
            m_actionLogicDelegates[actionLogic.Method.Name] = actionLogic;
        }

        public void RegisterDelegate(Condition.ConditionDelegate conditionDelegate)
        {
            m_conditionDelegates[conditionDelegate.Method.Name] = conditionDelegate;
        }

        public void RegisterDelegate(ValueCalculator.CalculatorDelegate calculatorDelegate)
        {
            m_valueCalculatorDelegates[calculatorDelegate.Method.Name] = calculatorDelegate;
        }
        #endregion

        #region AI Actions Logging
        private void LogActionsResultsToFile()
        {
            if (AiActionLogMethod != null)
            {
                AiActionLogMethod(this, m_decisionGeneration);

                // The generation only advances when a log method is set.
                m_decisionGeneration += 1;
            }
        }
        #endregion
    }
}
