namespace DBGame
{
    /// <summary>A row of the database table m_aoes.</summary>
    public class Aoe
    {
        /// <summary>The row's index in m_aoes; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public float m_radius;
        public float m_splashDamage;
        public float m_interruptLevel;
        public bool m_friendlyFire;
    }
}
