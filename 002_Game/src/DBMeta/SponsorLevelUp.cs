namespace DBMeta
{
    /// <summary>A row of the database table m_sponsorLevelUps.</summary>
    public class SponsorLevelUp
    {
        /// <summary>The row's index in m_sponsorLevelUps; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public int m_requiredXp;
    }
}
