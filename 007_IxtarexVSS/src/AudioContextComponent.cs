using Ixtarex.Engine;
using AudioContextId = System.UInt64;
using GlobalActorId = System.UInt64;


namespace Ixtarex.VSS
{
    /// <summary>
    /// One audio context of the sound framework: created with the component and registered with the
    /// framework, destroyed with it. Actions started with its Id play in it.
    /// </summary>
    public class AudioContextComponent : Component
    {
        public AudioContextId Id { get; private set; } = VoxSoundSystemFramework.invalidComponentId;

        /// <summary>
        /// The context's global actor, made with it: what plays scene-wide plays through it.
        /// </summary>
        public GlobalActorId GlobalActorId { get; private set; } = VoxSoundSystemFramework.invalidComponentId;

        protected override void OnCreate()
        {
            base.OnCreate();

            Id = VoxSoundSystemFramework.CreateContext(out GlobalActorId globalActorId);
            GlobalActorId = globalActorId;
            VoxSoundSystemFramework.AddContext(this);
        }

        protected override void OnDestroy()
        {
            VoxSoundSystemFramework.RemoveContext(Id);
            VoxSoundSystemFramework.DestroyContext(Id);

            base.OnDestroy();
        }
    }
}
