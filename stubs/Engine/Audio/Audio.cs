// Stand-in: the engine's one-shot sounds played on a tag (a group of sounds: "main_ui"). No sound is played: each
// request is told to whoever listens to Played.
using System;

namespace Ixtarex.Engine.Audio
{
    public static class Audio
    {
        /// <summary>Raised with the tag and the sound of each request.</summary>
        public static event Action<string, string> Played;

        public static void PlayOneOnTag(string tag, string sound)
        {
            Played?.Invoke(tag, sound);
        }
    }
}
