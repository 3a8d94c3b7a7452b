namespace DBGame
{
    /// <summary>A row of the database table m_hudIndicatorConfigs.</summary>
    public class HudIndicatorConfig
    {
        /// <summary>The row's index in m_hudIndicatorConfigs; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public HudIndicatorTypes m_name;
        public float m_range;
        public float m_intensity;
        public float m_duration;
        public uint m_maxNumberToShow;
    }
}
