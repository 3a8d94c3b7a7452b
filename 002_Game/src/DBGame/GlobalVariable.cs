namespace DBGame
{
    /// <summary>The single settings row m_globalVariables of the database.</summary>
    public class GlobalVariable
    {
        public float m_networkPacketBufferLength;
        public WeaponAnimation.ID m_flagAnimGroup;
    }
}
