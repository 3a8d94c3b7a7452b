namespace DBGame
{
    /// <summary>A row of the database table m_sponsorActionManagerProbabilities.</summary>
    public class SponsorActionManagerProbabilitie
    {
        /// <summary>The row's index in m_sponsorActionManagerProbabilities; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public SponsorItem.ID m_name;
        public float m_probability;
    }
}
