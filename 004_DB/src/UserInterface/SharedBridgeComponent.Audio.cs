/*
 * Menus and the HUD call these methods to have sounds and music played. Each method forwards to
 * its own event, and nothing plays if no audio handler has subscribed. The two PlaySound overloads
 * raise different events, so a handler for the enum form never sees string requests.
 */
using System;
using static UserInterface.AudioTypes;

namespace UserInterface
{
    /// <summary>Sounds that the menus and the HUD ask for; the audio control component plays them.</summary>
    public partial class SharedBridgeComponent
    {
        public event Action<SoundEffects> PlaySoundRequested;
        public event Action<string> PlayStringSoundRequested;
        public event Action<States, string> AudioStateChangeRequested;
        public event Action<Bgm> PlayBgmRequested;
        public event Action<Bgm> StopBgmRequested;

        public void PlaySound(SoundEffects soundEffect) => PlaySoundRequested?.Invoke(soundEffect);

        public void PlaySound(string soundEffect) => PlayStringSoundRequested?.Invoke(soundEffect);

        public void ChangeAudioState(States state, string newState) => AudioStateChangeRequested?.Invoke(state, newState);

        public void PlayBgm(Bgm bgm) => PlayBgmRequested?.Invoke(bgm);

        public void StopBgm(Bgm bgm) => StopBgmRequested?.Invoke(bgm);
    }
}
