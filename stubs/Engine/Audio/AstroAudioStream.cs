// Stand-in: the Astro audio stream the training menu plays a voice line on (its player is the engine's): it keeps
// the sound set to play and what it played last.
namespace Astro
{
    public class AudioStream
    {
        public static AudioStream Instance { get; } = new AudioStream();

        /// <summary>The sound to play next.</summary>
        public object History { get; set; }

        /// <summary>The sound played last (null: none).</summary>
        public object Played { get; private set; }

        public void Play()
        {
            Played = History;
        }
    }
}
