namespace DBGame
{
    /// <summary>The single settings row m_globalPickupDropVariables of the database.</summary>
    public class GlobalPickupDropVariable
    {
        public PickupDropConfig.ID m_playerDropConfig;
        public PickupDropConfig.ID m_chestDropConfig;
    }
}
