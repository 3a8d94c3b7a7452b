/*
 * Defines two cinematic components. The first names a target component and a function, chosen from
 * FunctionList, and has a RunFunction method and a CallFuncion property. The second is scriptable:
 * it exposes OnCinematicEvent along with a FireEvent property and a TriggerEvent method.
 */
using Ixtarex.Sequences;
using System;

namespace SharedComponents.Component
{
    public class CinematicFunctionCall : global::Ixtarex.Engine.Component
    {
        protected Ixtarex.Engine.Component m_targetClass;

        protected bool m_functionCalled;
        private string functionName;

        public System.Collections.Generic.Dictionary<string, string> FunctionList
        {
            set
            {
            }
        }

        /// <summary>
        /// The attribute's string matches the name of the FunctionList property, so renaming that
        /// property means changing this string as well.
        /// </summary>
        [global::Ixtarex.Util.ChoiceAttribute("FunctionList")]
        public string FunctionName
        {
            set
            {
            }
        }

        public global::Ixtarex.Engine.Component TargetClass
        {
            set
            {
            }
        }

        public bool CallFuncion
        {
            set
            {
            }
        }

        protected void RunFunction()
        {
        }

    }

    [Scriptable]
    public class CinematicEvent : global::Ixtarex.Engine.Component
    {
        [Scriptable]
        public event EventHandler OnCinematicEvent;

        protected bool m_eventFired;

        public bool FireEvent
        {
            set
            {
            }
        }

        public void TriggerEvent()
        {
        }
    }

}
