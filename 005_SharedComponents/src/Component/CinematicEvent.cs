using Ixtarex.Sequences;
using System;

namespace SharedComponents.Component
{
    /// <summary>
    /// Raises OnCinematicEvent when FireEvent turns from false to true, once until it is set back
    /// to false.
    /// </summary>
    [Scriptable]
    public class CinematicEvent : Ixtarex.Engine.Component
    {
        [Scriptable]
        public event EventHandler OnCinematicEvent;

        protected bool m_eventFired = false;
        public bool FireEvent
        {
            get
            {
                return m_eventFired;
            }
            set
            {
                if (!m_eventFired && value)
                {
                    TriggerEvent();
                }

                m_eventFired = value;
            }
        }


        public void TriggerEvent()
        {
            // Does nothing when nobody has subscribed.
            OnCinematicEvent?.Invoke(this, EventArgs.Empty);
        }
    }
}
