/*
 * Extends CinematicCameraSystem with a GameObject location, a bool flag and an AthleteVisual, and
 * overrides Init, Enter and Exit. It adds a protected OnBallHit handler whose (GameEvent,
 * SharedObjectId, GameEventArgs) signature is the same as that of
 * ReactionShotTrigger.OnMatchControllerPreUpdate.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Util;
using System.Collections.Generic;
using System.Runtime.CompilerServices;


namespace Game
{
    public class BigHitCinematicCameraSystem : CinematicCameraSystem, IFastAccess
    {
        private GameObject m_actorLocationDuringCinematic;
        private bool m_isBigHitBall;
        private AthleteVisual m_batterVisuals;
        private static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap;
        /// <summary>
        /// Only a setter is exposed, so callers supply this GameObject but cannot query it back
        /// through the property.
        /// </summary>
        public GameObject ActorLocationDuringCinematic
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BigHitCinematicCameraSystem()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Init()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Enter()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Exit()
        {
        }
        /// <summary>
        /// Protected, so derived camera systems can call it; it is not virtual, so a subclass can
        /// hide it but cannot override it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnBallHit(GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
