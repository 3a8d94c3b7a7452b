using Ixtarex.Engine;
using GlobalActorId = System.UInt64;

namespace Ixtarex.VSS
{
    /// <summary>
    /// Plays through the global actor of the world's audio context: actions, states and variables
    /// that apply scene-wide rather than to one object.
    /// </summary>
    public class AudioGlobalActorComponent : Component
    {
        private AudioContextComponent m_context;

        protected GlobalActorId ActorId
        {
            get
            {
                if (m_context == null)
                    m_context = World.GetGlobalComponent<AudioContextComponent>();
                return m_context != null ? m_context.GlobalActorId : VoxSoundSystemFramework.invalidComponentId;
            }
        }

        /// <summary>
        /// Starts the action with this label from the loaded banks; an unknown label starts nothing.
        /// </summary>
        public void StartAction(string actionLabel)
        {
            string actionGUID = null;
            if (VoxSoundSystemFramework.actionLabeltoGUID != null && VoxSoundSystemFramework.actionLabeltoGUID.TryGetValue(actionLabel, out actionGUID))
                VoxSoundSystemFramework.StartAction(actionGUID, ActorId);
        }

        /// <summary>
        /// Puts the state set with this label in the named state.
        /// </summary>
        public void SetState(string stateSetLabel, string state)
        {
            VoxSoundSystemFramework.SetVariable(stateSetLabel, state, ActorId);
        }

        public void SetVariable(string variableLabel, float value)
        {
            VoxSoundSystemFramework.SetVariable(variableLabel, value, ActorId);
        }
    }
}
