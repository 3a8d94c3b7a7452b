namespace DBGame
{
    /// <summary>The title shown for a gear stat.</summary>
    public class GearItemStatDetail
    {
        /// <summary>The row's index in m_gearItemStatDetails; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public GearItemStatTypes m_name;
        public string m_title;
    }
}
