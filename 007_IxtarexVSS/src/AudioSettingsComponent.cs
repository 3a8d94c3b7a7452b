using Ixtarex.Engine;
using Ixtarex.Logs;

namespace Ixtarex.VSS
{
    /// <summary>
    /// Settings of the sound system, set from the settings template: the arguments with which the
    /// sound-effect cache is preloaded.
    /// </summary>
    [KeepInHeadlessMode(true)]
    [Component("Settings/AudioSettingsComponent", true)]
    public class AudioSettingsComponent : AbstractSettingsComponent
    {
        public AudioFXArgs SoundFXCachePreloadArgs { get; set; }
    }
}
