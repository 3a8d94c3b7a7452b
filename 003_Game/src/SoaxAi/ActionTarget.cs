/*
 * Base for anything an AI action can point at. A subclass supplies the TargetName and decides
 * which objects it may attach to. The base keeps a list of agents focused on it, and
 * ClearAgentFocus passes each of them to the overridable OnLostAgentFocus hook.
 */
using Game;
using System.Collections.Generic;

namespace SoaxAi
{
    public abstract class ActionTarget
    {
        public delegate void TargetChangedCallback(ActionTarget target);
        public TargetChangedCallback OnMoveTargetChanged = null;

        protected object m_attachedToObject = null;
        protected List<Agent> m_currentFocusAgents = null;

        public abstract string TargetName { get; }

        public SoaxManager AIManager
        {
            get;
            protected set;
        }

        public SharedObjectId ActionTargetID
        {
            get;
            protected set;
        }

        public bool HasFocusOfAgent
        {
            get
            {
                // A null list, as after Shutdown, reads the same as an empty one: no focus.
                return m_currentFocusAgents != null ? m_currentFocusAgents.Count > 0 : false;
            }
        }

        protected abstract bool ValidateAttachObject(object objectToAttach);

        #region General Functionality
        public ActionTarget() { }
        public virtual void Shutdown() { m_currentFocusAgents = null; }
        public virtual void Step() { }

        public void ClearAgentFocus()
        {
            if (m_currentFocusAgents == null)
                return;

            // Only the hook is called for each listed agent; the entries stay in the list, so
            // HasFocusOfAgent gives the same answer after this call.
            foreach (var agent in m_currentFocusAgents)
                OnLostAgentFocus(agent);
        }

        public virtual void OnGainedAgentFocus(Agent agent) { }
        public virtual void OnLostAgentFocus(Agent agent) { }
        #endregion
    }
}
