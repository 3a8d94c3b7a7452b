/*
 * Acts as the global audio actor and links a level's bridge events to the sound system.
 * OnPostStart first fetches the world's audio context, then runs the base start, then attaches to
 * the level's MainBridgeComponent. If the level has no bridge, one is added. Sound, state and
 * music requests from that bridge are routed to handlers here and to the global BgmMusicManager.
 * OnDeactivate removes the same subscriptions. The volume properties keep their value and pass it
 * to the sound system as a variable.
 */
using Ixtarex.Engine;
using Ixtarex.Engine.Resources;
using Ixtarex.VSS;
using Ixtarex.Logs;
using System.ComponentModel;
using UserInterface;
using Ixtarex.Aspects;

using static UserInterface.AudioTypes;

namespace Ixtarex.Components.Utils
{
    [Component( "Audio/AudioControl" )]
    public class AudioControlComponent : AudioGlobalActorComponent
    {
        #region Private Variable
        /// <summary>
        /// These hold the last value set through the properties; they are never read back from the
        /// sound system.
        /// </summary>
        private int _MusicVolume;
        private int _SfxVolume;

        private MainBridgeComponent _bridge;
        private BgmMusicManager _bgmMusicManager;
        private AudioContextComponent audioContext;
        #endregion
        #region Properties
        public int MusicVolume
        {
            get => _MusicVolume;
            set
            {
                _MusicVolume = value;
                // The int volume is widened to float for SetVariable, so a value of 80 is sent as
                // 80.0.
                SetAudioParameter(MUSIC_VOLUME, _MusicVolume);
            }
        }

        public int SfxVolume
        {
            get => _SfxVolume;
            set
            {
                _SfxVolume = value;
                SetAudioParameter(SFX_VOLUME, _SfxVolume);
            }
        }

        public LogLevel LogLevel 
        {
            // Write-only; it sets the log level on the static VoxSoundSystemFramework, not on this
            // component alone.
            set => VoxSoundSystemFramework.SetLogLevel(value);
        }
        #endregion


        public override void OnPostStart()
        {
            // Fetched before the bridge is attached, because the positional PlaySound overload
            // passes this context's Id.
            audioContext = GameObject.World.GetGlobalComponent<AudioContextComponent>();

            base.OnPostStart();

            AttachBridge();
        }

        public void AttachBridge()
        {
            // If World.LevelComponents is null, both the lookup and the add give null, and no
            // handlers are attached.
            _bridge = World.LevelComponents?.GetComponent<MainBridgeComponent>();
            if(_bridge == null)
            {
                _bridge = World.LevelComponents?.AddComponent<MainBridgeComponent>();
            }

            if(_bridge != null)
            {
                // Each event binds to whichever PlaySound overload matches its delegate type: the
                // enum one or the string one.
                _bridge.PlaySoundRequested += PlaySound;
                _bridge.PlayStringSoundRequested += PlaySound;
                _bridge.AudioStateChangeRequested += ChangeAudioState;

                // The music manager outlives the level: the level's bridge asks it for the music.
                _bgmMusicManager = World.GetGlobalComponent<BgmMusicManager>();
                if(_bgmMusicManager != null)
                {
                    _bridge.PlayBgmRequested += _bgmMusicManager.PlayBgm;
                    _bridge.StopBgmRequested += _bgmMusicManager.StopBgm;
                }
            }
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            // Unsubscribing mirrors AttachBridge. Clearing _bridge afterwards means a second
            // deactivation does nothing.
            if(_bridge != null)
            {
                _bridge.PlaySoundRequested -= PlaySound;
                _bridge.PlayStringSoundRequested -= PlaySound;
                _bridge.AudioStateChangeRequested -= ChangeAudioState;
                if(_bgmMusicManager != null)
                {
                    _bridge.PlayBgmRequested -= _bgmMusicManager.PlayBgm;
                    _bridge.StopBgmRequested -= _bgmMusicManager.StopBgm;
                }
                _bridge = null;
            }
        }

        public void ChangeAudioState(States state, string newState)
        {
            // The state enum's name is used as the state group and newState as its value.
            SetState(state.ToString(),newState);
        }

        public void PlaySound(SoundEffects soundEffect)
        {
            StartAction(soundEffect.ToString());
        }

        public void PlaySound( string soundEffect )
        {
            // Null or empty names are dropped rather than started.
            if(!string.IsNullOrEmpty( soundEffect ))
            {
                StartAction( soundEffect );
            }
        }

        /// <summary>
        /// Plays the sound at the object's world position within the audio context. It needs
        /// OnPostStart to have set audioContext first.
        /// </summary>
        public void PlaySound(GameObject go, string soundEffect)
        {
            var position = go.WorldPosition;
            VoxSoundSystemFramework.StartVssAction( soundEffect, position.X, position.Y, position.Z, audioContext.Id );
        }

        private void SetAudioParameter(string param, float val)
        {
            SetVariable(param, val);
        }
    }
}
