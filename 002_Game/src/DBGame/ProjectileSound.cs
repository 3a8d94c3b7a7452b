namespace DBGame
{
    /// <summary>A row of the database table m_projectileSounds.</summary>
    public class ProjectileSound
    {
        /// <summary>The row's index in m_projectileSounds; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public string m_hitSfx;
        public string m_timeOutSfx;
    }
}
