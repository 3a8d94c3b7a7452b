namespace DBGame
{
    /// <summary>A piece of music: the sound actions that start and end it.</summary>
    public class MusicType
    {
        /// <summary>The row's index in m_musicTypes; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public string m_name;
        public string m_musicStart;
        public string m_musicEnd;
    }
}
