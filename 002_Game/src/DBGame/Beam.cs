namespace DBGame
{
    /// <summary>A row of the database table m_beams.</summary>
    public class Beam
    {
        /// <summary>The row's index in m_beams; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public string m_name;
        public VFX.ID m_vFX;
        public float m_duration;
        public float m_dPS;
        public float m_interruptLevel;
        public float m_length;
        public float m_width;
        public float m_height;
    }
}
