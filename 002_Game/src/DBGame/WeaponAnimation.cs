/*
 * Holds one weapon's set of animation names as strings: one per aim direction, special shot phase,
 * run direction, movement mode and jump phase, plus one for interaction.
 */
namespace DBGame
{
    /// <summary>A row of the database table m_weaponAnimations.</summary>
    public class WeaponAnimation
    {
        /// <summary>The row's index in m_weaponAnimations; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        /// <summary>
        /// Each name is stored as given; nothing in this class checks it.
        /// </summary>
        public string m_aimCentre;
        public string m_aimUp;
        public string m_aimDown;
        public string m_shootSpecialWarmupCentre;
        public string m_shootSpecialWarmupUp;
        public string m_shootSpecialWarmupDown;
        public string m_shootSpecialCentre;
        public string m_shootSpecialUp;
        public string m_shootSpecialDown;
        public string m_runForward;
        public string m_runBackward;
        public string m_runLeft;
        public string m_runRight;
        public string m_weaponIdle;
        public string m_weaponDraw;
        public string m_weaponJetBoots;
        public string m_weaponJumpPad;
        public string m_weaponJumpLadder;
        public string m_weaponRailGrindForward;
        public string m_weaponRailGrindBackward;
        public string m_weaponRailGrindLeft;
        public string m_weaponRailGrindRight;
        public string m_idleToRunForward;
        public string m_runToIdle;
        public string m_jumpLaunchForward;
        public string m_jumpLoopForward;
        public string m_jumpLandForward;
        public string m_jumpLaunchMid;
        public string m_jumpLoopMid;
        public string m_jumpLandMid;
        public string m_interact;
    }
}
