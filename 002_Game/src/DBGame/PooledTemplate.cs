namespace DBGame
{
    /// <summary>A template that TemplateManager pools ahead, and how many.</summary>
    public class PooledTemplate
    {
        /// <summary>The row's index in m_pooledTemplates; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public string m_name;
        public uint m_preallocateAmount;
    }
}
