namespace DBGame
{
    /// <summary>The title shown for a gear stat key.</summary>
    public class GearItemStatDetail
    {
        /// <summary>The row's index in m_gearItemStatDetails; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public string m_name;
        public string m_title;
    }
}
