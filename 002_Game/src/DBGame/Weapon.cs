/*
 * Holds one weapon's settings at a meta level, each link to another table given as that table's
 * row ID (item, details, visuals, sounds, ability, animation group, fire pattern), with five stat
 * key and value pairs and its range and timing numbers.
 */
namespace DBGame
{
    /// <summary>A weapon at one meta level.</summary>
    public class Weapon
    {
        /// <summary>The row's index in m_weapons; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public Item.ID m_name;
        public uint m_metaLevel;
        public WeaponDetail.ID m_weaponDetails;
        public WeaponVisual.ID m_visuals;
        public WeaponSound.ID m_sounds;
        /// <summary>
        /// Each stat key goes with the value on the line after it, pairs 0 to 4.
        /// </summary>
        public GearItemStatTypes m_statKey0;
        public float m_statValue0;
        public GearItemStatTypes m_statKey1;
        public float m_statValue1;
        public GearItemStatTypes m_statKey2;
        public float m_statValue2;
        public GearItemStatTypes m_statKey3;
        public float m_statValue3;
        public GearItemStatTypes m_statKey4;
        public float m_statValue4;
        public Ability.ID m_ability;
        public WeaponAnimation.ID m_animGroup;
        public float m_engageRange;
        public float m_attackRange;
        public float m_cooldownTime;
        public float m_warmUpTime;
        public float m_warmUpDecayRate;
        public FirePattern.ID m_firePattern;
    }
}
