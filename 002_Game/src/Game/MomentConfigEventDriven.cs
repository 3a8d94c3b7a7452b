/*
 * Extends moment configs so a moment fires on a named game event and can chain to a further
 * event-driven config.
 */
using Ixtarex.Engine;
using Ixtarex.Util;
using System.Collections.Generic;
using System.ComponentModel;

namespace Game
{
    [Component("Moment/Event/EventDrivenMoment")]
    public abstract class MomentConfigEventDriven : MomentConfig
    {
        string m_TriggerOnGameEvent;
        MomentConfigEventDriven m_NextEventMomentConfig;

        /// <summary>
        /// EditorOnly limits this to editing, and Choice draws its options from the ViewableEvents
        /// dictionary named in the attribute.
        /// </summary>
        [EditorOnly]
        [Choice("ViewableEvents")]
        public virtual string TriggerOnGameEvent
        {
            set
            {
                m_TriggerOnGameEvent = value;
            }
        }

        public MomentConfigEventDriven NextEventMomentConfig
        {
            set
            {
                m_NextEventMomentConfig = value;
            }
        }

        /// <summary>
        /// Hidden from the property grid; it supplies the editor choices for TriggerOnGameEvent.
        /// </summary>
        [Browsable(false)]
        protected Dictionary<string, string> ViewableEvents { get; }
    }
}
