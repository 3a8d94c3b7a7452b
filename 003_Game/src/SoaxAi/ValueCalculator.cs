/*
 * A ValueCalculator turns a delegate's output into a score for an action by applying a fixed base
 * value and scalar. Agent adds up the results of an action's calculators each time one of its
 * conditions is true.
 */
using System.Collections.Generic;
using System.Linq;

namespace SoaxAi
{
    public class ValueCalculator
    {
        public delegate float CalculatorDelegate(Agent agent, AiAction action, ValueCalculator calculator);

        public const string TYPE_KEY = "ValueCalculators";
        public const string DELEGATE_KEY = "CalculatorDelegate";
        public const string BASE_VALUE_KEY = "BaseValue";
        public const string SCALAR_KEY = "Scalar";
        public const string PROPERTIES_KEY = "Properties";

        private Dictionary<string, object> m_propertiesMap = null;
        private CalculatorDelegate m_delegate;

        public string Name
        {
            get;
            protected set;
        } = null;

        public float BaseValue
        {
            get;
            protected set;
        } = 0.0f;

        public float Scalar
        {
            get;
            protected set;
        } = 0.0f;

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
        public ValueCalculator(string name, float baseValue, float scalar, Dictionary<string, object> customProperties, CalculatorDelegate calculatorDelegate)
        {
            Name = name;
            BaseValue = baseValue;
            Scalar = scalar;
            m_delegate = calculatorDelegate;
            // The properties dictionary is kept by reference; only its key names are exposed.
            m_propertiesMap = customProperties;
        }

        /// <summary>
        /// The base value plus the delegate's output times the scalar.
        /// </summary>
        public float GetValue(Agent agent, AiAction action)
        {
            // The delegate is called even when Scalar is 0, which makes the result the base value
            // alone. For example, a base of 1, a scalar of 2 and a delegate result of 0.5 give 1 +
            // 2 × 0.5 = 2.
            return BaseValue + Scalar * m_delegate(agent, action, this);
        }
        #endregion
    }
}
