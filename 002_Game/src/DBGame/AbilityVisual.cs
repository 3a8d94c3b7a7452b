namespace DBGame
{
    /// <summary>A row of the database table m_abilityVisuals.</summary>
    public class AbilityVisual
    {
        /// <summary>The row's index in m_abilityVisuals; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public CharacterRenderEffectTypes m_characterEffect;
        public VFX.ID m_chargeVFX;
        public VFX.ID m_fireVFX;
        public Vector.ID m_fireVfxOffset;
        public Vector.ID m_fireVfxRotationEulerDeg;
        public bool m_droneFollowPlayer;
        public string m_fireDroneAnimation;
        public string m_iconID;
        public string m_aimVFX;
        public string m_fireVfxBoneAttach1;
        public string m_fireVfxBoneAttach2;
    }
}
