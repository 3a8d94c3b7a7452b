/*
 * An AiAction bundles a name, a type, an optional target, a logic delegate, and the conditions and
 * value calculators that Agent uses to decide whether to pick it and how high to score it. The
 * type also sets its priority: Forced ends the agent's scan, while Critical and EndsPlay count as
 * critical. Conditions and calculators are attached one at a time after construction.
 * PerformAction hands control to the logic delegate.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace SoaxAi
{
    public class AiAction
    {
        public enum AIActionType
        {
            Normal,
            Critical,
            EndsPlay,
            Forced
        }

        public delegate void ActionLogic(Agent agent, AiAction action, float timePassed);

        /// <summary>
        /// JSON key names that the manager reads when building actions, templates and their
        /// targets.
        /// </summary>
        public const string TYPE_KEY = "Actions";
        public const string LOGIC_KEY = "ActionLogic";
        public const string ACTION_TYPE_KEY = "ActionType";
        public const string PROPERTIES_KEY = "Properties";
        public const string TARGET_NAME_KEY = "TargetName";
        public const string TARGET_TYPE_KEY = "TargetType";
        public const string EXTEND_KEY = "Extends";
        public const string OVERRIDE_KEY = "Overrides";
        public const string TEMPLATE_ONLY_KEY = "TemplateOnly";
        public const string TEMPLATE_NAME_KEY = "TemplateName";
        public const string LOOK_AT_TARGET_NAME = "LookAtTarget";

        /// <summary>
        /// Both lists are created on the first add. The Conditions and ValueCalculators properties
        /// return empty arrays while they are null, so callers can loop without checking.
        /// </summary>
        private List<ValueCalculator> m_valueCalculators = null;
        private List<Condition> m_conditions = null;
        private Dictionary<string, object> m_propertiesMap = null;

        private SoaxManager m_aiManager = null;
        private ActionLogic m_logic = null;

        private ActionTarget m_target = null;
        private string m_targetName = null;
        private string m_lookAtTargetName = null;

        public string Name
        {
            get;
            protected set;
        } = null;

        public AIActionType ActionType
        {
            get;
            protected set;
        } = AIActionType.Normal;

        /// <summary>
        /// EndsPlay counts as critical here, so Agent ranks it with Critical actions when choosing;
        /// Forced does not.
        /// </summary>
        public bool IsCriticalAction
        {
            get
            {
                return ActionType == AIActionType.EndsPlay || ActionType == AIActionType.Critical;
            }
        }

        public bool IsForcedAction
        {
            get
            {
                return ActionType == AIActionType.Forced;
            }
        }

        public bool DoesActionEndPlay
        {
            get
            {
                return ActionType == AIActionType.EndsPlay;
            }
        }

        public ActionTarget Target
        {
            get;
            private set;
        }

        public string TargetName
        {
            // Stored lowercased. A null value leaves the earlier name in place, and there is no
            // getter.
            set
            {
                if (value == null)
                    return;
                m_targetName = value.ToLower();
            }
        }

        public string LookAtTargetName
        {
            set
            {
                if (value == null)
                    return;
                m_lookAtTargetName = value.ToLower();
            }
        }

        public List<string> AvailableCustomPropertyNames
        {
            get
            {
                if (m_propertiesMap == null)
                    return null;

                // Returns a new list on each call, so changing it leaves the map untouched; null
                // when no properties were given.
                return m_propertiesMap.Keys.ToList();
            }
        }

        #region General Functionality
        public AiAction(string name, ActionLogic logic, SoaxManager manager, Dictionary<string, object> customProperties = null, ActionTarget target = null, AIActionType actionType = AIActionType.Normal)
        {
            Name = name;
            m_logic = logic;
            m_aiManager = manager;
            // The dictionary is kept by reference, not copied.
            m_propertiesMap = customProperties;
            Target = target;
            ActionType = actionType;
        }

        public IEnumerable<Condition> Conditions
        {
            get { return (IEnumerable<Condition>)m_conditions ?? Array.Empty<Condition>(); }
        }

        public IEnumerable<ValueCalculator> ValueCalculators
        {
            get { return (IEnumerable<ValueCalculator>)m_valueCalculators ?? Array.Empty<ValueCalculator>(); }
        }

        /// <summary>
        /// A copy for another target: it shares the conditions, calculators, properties and logic.
        /// </summary>
        public AiAction Clone()
        {
            // A shallow copy. Setting TargetName on the copy changes only the copy's field. A list
            // that already existed is shared, so a condition or calculator added to either copy
            // then appears in both; a list still null at clone time is created separately by each
            // copy.
            return (AiAction)MemberwiseClone();
        }

        public void AddValueCalculator(ValueCalculator valueCalculator)
        {
            if (m_valueCalculators == null)
                m_valueCalculators = new List<ValueCalculator>();

            m_valueCalculators.Add(valueCalculator);
        }

        public void AddCondition(Condition condition)
        {
            if (m_conditions == null)
                m_conditions = new List<Condition>();

            m_conditions.Add(condition);
        }

        public void PerformAction(Agent agent, float timePassed)
        {
            // A null logic delegate, as when the manager found none under the configured name,
            // makes this a no-op.
            if (m_logic != null)
                m_logic(agent, this, timePassed);
        }
        #endregion

        #region Logging
        /// <summary>
        /// Both logging methods are removed at their call sites, arguments included, unless
        /// LOG_AI_ACTIONS is defined.
        /// </summary>
        [Conditional("LOG_AI_ACTIONS")]
        public void AddConditionOutputReasonsToLog(Condition condition, string details)
        {
            if (condition == null)
                return;

            var logMessage = " |Condition=" + condition.Name + "| " + details + ".";
            Debug.WriteLine(logMessage);
        }

        [Conditional("LOG_AI_ACTIONS")]
        public void AddCalculatorOutputReasonsToLog(ValueCalculator calculator, string details)
        {
            if (calculator == null)
                return;

            var logMessage = " |Calculator=" + calculator.Name + "| " + details + ".";
            Debug.WriteLine(logMessage);
        }
        #endregion
    }
}
