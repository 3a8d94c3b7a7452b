/*
 * Holds the hazard area's radii, timing and damage values as plain floats. m_colour is an index
 * into the database's vector table, read with Get(Vector.ID).
 */
namespace DBGame
{
    /// <summary>The single settings row m_globalHazardAreaVariables of the database.</summary>
    public class GlobalHazardAreaVariable
    {
        public float m_startRadius;
        public float m_endRadius;
        public float m_finalRadius;
        public float m_closingSpeed;
        public float m_pauseTime;
        public float m_startDelaySeconds;
        public float m_damageTickRateSeconds;
        public float m_damagePerTick;
        public float m_interruptLevel;
        public Vector.ID m_colour;
        public float m_colourTransparency;
    }
}
