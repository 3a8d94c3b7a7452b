namespace DBGame
{
    /// <summary>A row of the database table m_sponsorItems.</summary>
    public class SponsorItem
    {
        /// <summary>The row's index in m_sponsorItems; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public string m_name;
        public SponsorActionTypes m_type;
        public string m_template;
        public int m_energyCost;
        public string m_icon;
        public int m_createScore;
        public int m_successScore;
    }
}
