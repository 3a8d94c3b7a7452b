using Ixtarex.Logs;

namespace Ixtarex.VSS
{
    /// <summary>
    /// Arguments of the sound-effect cache preload: the level of the sound system's log.
    /// </summary>
    public class AudioFXArgs
    {
        public LogLevel logLevel;
    }
}
