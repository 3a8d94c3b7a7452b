namespace DBGame
{
    /// <summary>A row of the database table m_weaponDetailPassiveEffects.</summary>
    public class WeaponDetailPassiveEffect
    {
        /// <summary>The row's index in m_weaponDetailPassiveEffects; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public WeaponDetail.ID m_weaponDetail;
        public Effect.ID m_effect;
    }
}
