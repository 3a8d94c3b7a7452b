/*
 * Holds player-wide settings as plain values. The ID fields are positions in other database
 * tables, resolved through Database.Get, while m_aimingDrone and m_aimingDroneVFXBone are plain
 * strings.
 */
namespace DBGame
{
    /// <summary>The single settings row m_globalPlayerConfigs of the database.</summary>
    public class GlobalPlayerConfig
    {
        public float m_baseMaxHealth;
        /// <summary>
        /// This is a position in m_weapons, and Get(Weapon.ID) throws if it lies past the end of
        /// that table.
        /// </summary>
        public Weapon.ID m_defaultWeapon;
        public float m_size;
        public float m_secondsToOutOfCombat;
        public float m_projectileVisibilitySpawnDistance;
        public string m_aimingDrone;
        public string m_aimingDroneVFXBone;
        public VFX.ID m_droneSpawnFX;
        public VFX.ID m_droneDeSpawnFX;
        public float m_openingChestCameraDistanceGain;
        public float m_openingChestCameraDistanceLerpInTime;
        public float m_openingChestCameraDistanceLerpOutTime;
        public float m_grindRailCameraDistanceGain;
        public float m_grindRailCameraDistanceLerpInTime;
        public float m_grindRailCameraDistanceLerpOutTime;
        public float m_gameStartCameraDistanceGain;
        public Vector.ID m_playerCameraOffset;
        public float m_gameEndCameraLerpTime;
        public Vector.ID m_gameEndCameraOffset;
    }
}
