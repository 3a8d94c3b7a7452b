namespace DBGame
{
    /// <summary>How a kind of bot (AIBehaviours) plays: its biases, weights and timers.</summary>
    public class AIBehaviour
    {
        /// <summary>The row's index in m_aIBehaviours; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public AIBehaviours m_name;
        public float m_intelligence;
        public float m_visionBias;
        public float m_encounterDistanceBias;
        public float m_playerHate;
        public float m_botHateBias;
        public float m_rubberBandWeight;
        public float m_fearOfRingEdgeWeight;
        public float m_fleeOnHealthRatioTrigger;
        public float m_healthLevelActivateShield;
        public float m_maintainMaxWeaponRangeBias;
        public float m_roamingSearchRadiusMin;
        public float m_roamingSearchRadiusMax;
        public float m_wanderRevaluateTime;
        public float m_jetBootsCooldown;
        public float m_jetBootsMaxFlightTime;
        public float m_secondaryFireCooldownTime;
        public float m_teleporterCooldown;
        public float m_lobbyMaxStandIdleTime;
        public float m_weaponPickupDelay;
        public WeaponDetail.ID m_preferredWeapon;
    }
}
