/*
 * Declares serializable data for named graph variables and a controller that holds a list of them.
 * GraphVariableValue<T> pairs a value with a progress point. GraphVaraibleData<T> adds a list of
 * those values to a variable name and type. GraphVariable wraps one such data object behind a name
 * and type, with static maps shared by every instance. DefaultGraphVariableController keeps the
 * list of GraphVariable entries and overrides SetAnimatorVariables, which receives an
 * AnimationControllerComponent and a progress value.
 */
using Game;
using Ixtarex.Engine;
using Ixtarex.Util;
using Ixtarex.Templates;

namespace Game
{
    [System.Serializable]
    public class GraphVariableDataBase
    {
        public string variableName;
        public GraphVariableType variableType;
    }

    [System.Serializable]
    public class GraphVariableValue<T>
    {
        /// <summary>
        /// Holds default(T) until assigned, for example 0 for int or null for a reference type.
        /// </summary>
        private T m_value;
        
        private float m_animProgress;

        /// <summary>
        /// Range(0, 1) is metadata for editors only and does not clamp values assigned in code.
        /// </summary>
        [VisitableProperty(Token = 33357, Level = 8)]
        [Range(0, 1)]
        public float AnimProgress
        {
            [VisitableMethod(Token = 33354, Level = 8)]
            set
            {
            }
        }

        [VisitableProperty(Token = 33359, Level = 8)]
        public T Value
        {
            [VisitableMethod(Token = 33356, Level = 8)]
            set
            {
            }
        }
    }

    [System.Serializable]
    public class GraphVaraibleData<T> : GraphVariableDataBase
    {
        /// <summary>
        /// No initializer, so the list is null until the values setter assigns it.
        /// </summary>
        private System.Collections.Generic.List<GraphVariableValue<T>> m_values;
        
        [VisitableProperty(Token = 33360, Level = 8)]
        public System.Collections.Generic.List<GraphVariableValue<T>> values
        {
            [VisitableMethod(Token = 33358, Level = 8)]
            set
            {

            }
        }

        [VisitableMethod(Token = 33361, Level = 8)]
        public GraphVaraibleData()
        {

        }

        /// <summary>
        /// Takes a variable type plus base data, so typed data can be built from a
        /// GraphVariableDataBase record.
        /// </summary>
        [VisitableMethod(Token = 33362, Level = 8)]
        public GraphVaraibleData(GraphVariableType type, GraphVariableDataBase data)
        {

        }
    }

    [System.Serializable]
    public class GraphVariable
    {
        /// <summary>
        /// Public, static and mutable, so one map is shared by every GraphVariable, and any code
        /// can replace or edit it.
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, GraphVariableType> GraphVariablesTypeMap;

        protected static System.Collections.Generic.Dictionary<string, string> s_graphVariableNames;

        /// <summary>
        /// The Choice attribute's string matches the name of the GetGraphVariableNames property
        /// below, so renaming one means changing the other.
        /// </summary>
        [VisitableField(Token = 18404, Level = 8, Index = 0)]
        [Choice("GetGraphVariableNames")]
        [TemplateIgnore(true)]
        public string variableName
        {
            set
            {

            }
        }

        [VisitableField(Token = 18453, Level = 8, Index = 1)]
        [TemplateIgnore(true)]
        [System.ComponentModel.Browsable(false)]
        public GraphVariableType variableType
        {
            set
            {

            }
        }
        private GraphVariableDataBase m_data;

        [VisitableProperty(Token = 33364, Level = 8)]

public GraphVariableDataBase Data
        {
            [VisitableMethod(Token = 33363, Level = 8)]
            set
            {

            }
        }

        protected System.Collections.Generic.Dictionary<string, string> GetGraphVariableNames
        {
            get;
        }

        /// <summary>
        /// A static constructor runs once, before the first use of GraphVariable, regardless of how
        /// many instances are created.
        /// </summary>
        [VisitableMethod(Token = 33365, Level = 8)]
        static GraphVariable()
        {

        }

        [VisitableMethod(Token = 33366, Level = 8)]
        public GraphVariable()
        {

        }
    }

    /// <summary>
    /// Holds the list of graph variables to apply when SetAnimatorVariables is called with an
    /// animator and a progress value.
    /// </summary>
    public class DefaultGraphVariableController : ActionPhaseTimelineConfiguration.GraphVariableController
    {
        private System.Collections.Generic.List<GraphVariable> m_graphVariables;

        public System.Collections.Generic.List<GraphVariable> GraphVariables
        {
            [VisitableMethod(Token = 33367, Level = 8)]
            set
            {

            }
        }


        [VisitableMethod(Token = 33369, Level = 8)]
        public override void SetAnimatorVariables(AnimationControllerComponent animator, float animProgress)
        {
        }
    }
}
