/*
 * Adds sound helpers to GameObject. Each helper prefers the object's own AudioActorComponent and
 * falls back to the world's global AudioControlComponent; when there is neither, nothing happens.
 */
using Ixtarex.VSS;
using Ixtarex.Engine;

using static UserInterface.AudioTypes;

namespace Ixtarex.Components.Utils
{
    public static class AudioExtensions
    {
        public static void PlaySound( this GameObject go, SoundEffects soundEffect )
        {
            // The enum's name becomes the sound action string.
            go.PlaySound( soundEffect.ToString() );
        }

        public static void PlaySound( this GameObject go, string soundEffect )
        {
            // Empty or null names return before any component lookup.
            if(string.IsNullOrEmpty( soundEffect ))
            {
                return;
            }

            var component = go.GetComponent<AudioActorComponent>();
            if(component != null)
            {
                component.StartAction( soundEffect );
                return;
            }

            // With no local actor, the sound plays at the object's position through the global
            // control.
            var audioControl = go.World.GetGlobalComponent<AudioControlComponent>();
            audioControl?.PlaySound( go, soundEffect );
        }

        public static void SetSoundState( this GameObject go, string variableLabel, string value )
        {
            var component = go.GetComponent<AudioActorComponent>();
            if(component != null)
            {
                component.SetState( variableLabel, value );
                return;
            }

            var audioControl = go.World.GetGlobalComponent<AudioControlComponent>();
            // The fallback sets a world-wide state instead of one for this object.
            audioControl?.SetState( variableLabel, value );
        }
    }
}
