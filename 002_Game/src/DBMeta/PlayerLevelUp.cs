namespace DBMeta
{
    /// <summary>A row of the database table m_playerLevelUps.</summary>
    public class PlayerLevelUp
    {
        /// <summary>The row's index in m_playerLevelUps; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public int m_requiredXp;
    }
}
