namespace DBGame
{
    /// <summary>A row of the database table m_weaponPassiveEffects.</summary>
    public class WeaponPassiveEffect
    {
        /// <summary>The row's index in m_weaponPassiveEffects; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public Weapon.ID m_weapon;
        public Effect.ID m_effect;
    }
}
