namespace DBGame
{
    /// <summary>The model of a kind of zip-line piece.</summary>
    public class MonorailPath
    {
        /// <summary>The row's index in m_monorailPaths; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public MonorailPartType m_name;
        public string m_path;
    }
}
