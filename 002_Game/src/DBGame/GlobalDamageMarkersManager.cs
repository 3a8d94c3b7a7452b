namespace DBGame
{
    /// <summary>The single settings row m_globalDamageMarkersManager of the database.</summary>
    public class GlobalDamageMarkersManager
    {
        public float m_tickTime;
    }
}
