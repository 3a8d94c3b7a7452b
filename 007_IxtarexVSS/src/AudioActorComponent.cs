using Ixtarex.Engine;

namespace Ixtarex.VSS
{
    /// <summary>
    /// A sound source on its object: its actions start at the object's position in the world's audio context; its
    /// states go to the context's actor. CanMove and FollowGameObject say whether the source moves with the object.
    /// </summary>
    public class AudioActorComponent : Component
    {
        private AudioContextComponent m_context;

        public bool CanMove { get; set; }

        public bool FollowGameObject { get; set; }

        private AudioContextComponent Context
        {
            get
            {
                if (m_context == null)
                    m_context = World.GetGlobalComponent<AudioContextComponent>();
                return m_context;
            }
        }

        /// <summary>
        /// Starts the action with this label at the object's position; without an audio context nothing starts.
        /// </summary>
        public void StartAction(string actionLabel)
        {
            if (Context == null)
                return;
            Vector3 position = GameObject.WorldPosition;
            VoxSoundSystemFramework.StartVssAction(actionLabel, position.X, position.Y, position.Z, Context.Id);
        }

        public void SetState(string stateSetLabel, string state)
        {
            if (Context != null)
                VoxSoundSystemFramework.SetVariable(stateSetLabel, state, Context.GlobalActorId);
        }
    }
}
