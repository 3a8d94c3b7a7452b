namespace DBMeta
{
    /// <summary>A row of the database table m_leagueLevelUps.</summary>
    public class LeagueLevelUp
    {
        /// <summary>The row's index in m_leagueLevelUps; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public int m_requiredXp;
    }
}
