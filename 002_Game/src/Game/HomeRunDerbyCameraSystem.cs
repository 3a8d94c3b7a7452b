/*
 * Declares a single-camera system that owns a BallTrackingCamera, overrides Init and Enter, and
 * exposes SetTrackedBall so callers can hand it a BallVisual. HomeRunCameraSystem holds a field of
 * the same BallTrackingCamera type.
 */
using Ixtarex.Aspects;
using System.Collections.Generic;
using System.Runtime.CompilerServices;


namespace Game
{
    public class HomeRunDerbyCameraSystem : SingleCameraSystem, IFastAccess
    {
        private BallTrackingCamera m_ballTackingCamera;
        private static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Init()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Enter()
        {
        }
        /// <summary>
        /// Public, so any code holding this system can pass in a BallVisual; it is the only member
        /// in this class that accepts one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTrackedBall(BallVisual ball)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HomeRunDerbyCameraSystem()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
