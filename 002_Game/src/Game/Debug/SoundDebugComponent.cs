/*
 * Declares four inspector-callable entries on a debug component: voice chat start and stop,
 * microphone activation and volume.
 */
using Ixtarex.Aspects;

using Ixtarex.Casper.Reflection;
using Ixtarex.Util;
using Ixtarex.Engine;

namespace Game.Debug
{
    public class SoundDebugComponent : Component
    {
        [Inspectable]
        public void StartVoiceChat()
        {
        }
        
        [Inspectable]
        public void StopVoiceChat()
        {
        }

        [Inspectable]
        public void SetMicrophoneActive(bool active)
        {
        }

        [Inspectable]
        public void SetVolume(float volume)
        {
        }
    }
}
