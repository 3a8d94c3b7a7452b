namespace DBMeta
{
    /// <summary>A row of the database table m_cosmeticItems.</summary>
    public class CosmeticItem
    {
        /// <summary>The row's index in m_cosmeticItems; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }
    }
}
