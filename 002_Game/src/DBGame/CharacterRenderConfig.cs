namespace DBGame
{
    /// <summary>How a character is drawn while an effect (CharacterRenderEffectTypes) is active.</summary>
    public class CharacterRenderConfig
    {
        /// <summary>The row's index in m_characterRenderConfigs; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public CharacterRenderEffectTypes m_name;
        public CharacterRenderVisibilityTypes m_visibilityConfig;
    }
}
