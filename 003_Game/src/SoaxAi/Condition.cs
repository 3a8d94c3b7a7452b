/*
 * A Condition wraps a delegate and the result it is expected to give. IsTrue passes when the two
 * match, so a condition expecting false passes when the delegate returns false. The delegate
 * receives the agent, the action and the condition itself.
 */
using System.Collections.Generic;
using System.Linq;

namespace SoaxAi
{
    public class Condition
    {
        public delegate bool ConditionDelegate(Agent agent, AiAction action, Condition condition);

        public const string TYPE_KEY = "Conditions";
        public const string DELEGATE_KEY = "ConditionDelegate";
        public const string RESULT_KEY = "ExpectedDelegateResult";
        public const string PROPERTIES_KEY = "Properties";

        private bool m_expectedDelegateResult;
        private Dictionary<string, object> m_propertiesMap = null;

        private ConditionDelegate m_conditionDelegate;

        public string Name
        {
            get;
            protected set;
        } = null;

        public List<string> AvailableCustomPropertyNames
        {
            get
            {
                if (m_propertiesMap == null)
                    return null;

                return m_propertiesMap.Keys.ToList();
            }
        }

        #region General Functionality
        public Condition(string name, bool expectedDelegateResult, Dictionary<string, object> customProperties, ConditionDelegate conditionDelegate)
        {
            Name = name;
            m_expectedDelegateResult = expectedDelegateResult;
            m_propertiesMap = customProperties;
            m_conditionDelegate = conditionDelegate;
        }

        public bool IsTrue(Agent agent, AiAction action)
        {
            // Invoking a null delegate here throws. The manager only builds a condition after
            // finding its delegate.
            return m_conditionDelegate(agent, action, this) == m_expectedDelegateResult;
        }
        #endregion
    }
}
