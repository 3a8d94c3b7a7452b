using Ixtarex.Engine;
using GlobalActorId = System.UInt64;

namespace Ixtarex.VSS
{
    /// <summary>
    /// A sound source of its own on an object: an actor of the world's audio context, placed where
    /// the object is (each frame while FollowGameObject), on which actions, states and variables play
    /// for that object alone.
    /// </summary>
    public class AudioActorComponent : Component
    {
        private GlobalActorId actorId = VoxSoundSystemFramework.invalidComponentId;

        /// <summary>Whether the actor may move after it is placed.</summary>
        public bool CanMove { get; set; }

        /// <summary>Whether the actor follows its object each frame (when it can move).</summary>
        public bool FollowGameObject { get; set; }

        protected GlobalActorId ActorId
        {
            get
            {
                if (actorId == VoxSoundSystemFramework.invalidComponentId)
                {
                    var context = World.GetGlobalComponent<AudioContextComponent>();
                    if (context != null)
                    {
                        actorId = VoxSoundSystemFramework.CreateActor(context.Id);
                        Place();
                    }
                }
                return actorId;
            }
        }

        /// <summary>
        /// Starts the action with this label from the loaded banks on this actor; an unknown label starts nothing.
        /// </summary>
        public void StartAction(string actionLabel)
        {
            string actionGUID = null;
            if (VoxSoundSystemFramework.actionLabeltoGUID != null && VoxSoundSystemFramework.actionLabeltoGUID.TryGetValue(actionLabel, out actionGUID))
                VoxSoundSystemFramework.StartAction(actionGUID, ActorId);
        }

        /// <summary>
        /// Puts the state set with this label in the named state, for this actor.
        /// </summary>
        public void SetState(string stateSetLabel, string state)
        {
            VoxSoundSystemFramework.SetVariable(stateSetLabel, state, ActorId);
        }

        public override void OnUpdate()
        {
            base.OnUpdate();
            if (CanMove && FollowGameObject && actorId != VoxSoundSystemFramework.invalidComponentId)
                Place();
        }

        private void Place()
        {
            if (actorId == VoxSoundSystemFramework.invalidComponentId || GameObject == null)
                return;
            Vector3 p = GameObject.WorldPosition;
            VoxSoundSystemFramework.SetActorPosition(actorId, p.X, p.Y, p.Z);
        }

        protected override void OnDestroy()
        {
            if (actorId != VoxSoundSystemFramework.invalidComponentId)
                VoxSoundSystemFramework.DestroyActor(actorId);
            actorId = VoxSoundSystemFramework.invalidComponentId;
            base.OnDestroy();
        }
    }
}
