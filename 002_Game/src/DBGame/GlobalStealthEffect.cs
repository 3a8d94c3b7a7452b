namespace DBGame
{
    /// <summary>The single settings row m_globalStealthEffect of the database.</summary>
    public class GlobalStealthEffect
    {
        public float m_fadeToOpacity;
        public float m_fadeInDuration;
        public float m_fadeOutDuration;
        public float m_fadeOutFlickerDuration;
    }
}
