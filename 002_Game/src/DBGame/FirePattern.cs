namespace DBGame
{
    /// <summary>A row of the database table m_firePatterns.</summary>
    public class FirePattern
    {
        /// <summary>The row's index in m_firePatterns; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public FirePatternTypes m_patternType;
        public float m_duration;
        public float m_fireRate;
        public float m_angleX;
        public float m_angleY;
        public Projectile.ID m_projectile1;
        public Projectile.ID m_projectile2;
        public Projectile.ID m_projectile3;
        public Projectile.ID m_projectile4;
        public Projectile.ID m_projectile5;
    }
}
