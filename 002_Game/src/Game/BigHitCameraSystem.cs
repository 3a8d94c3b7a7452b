/*
 * Declares a camera system on BaseCameraSystem that holds three CameraComponent references, a
 * FieldingCameraSystem, a catcher AthleteVisual, a bool flag and two float timing values. Outside
 * code sets it up only through write-only properties. Init, Enter and Exit override the base
 * lifecycle, next to the private helpers SetCatcherVisibility and DisableCameras. The IFastAccess
 * implementation, together with the static __FastAccessMap, gives a second, token-based path for
 * setting values.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using System.Collections.Generic;
using System.Runtime.CompilerServices;


namespace Game
{
    public class BigHitCameraSystem : BaseCameraSystem, IFastAccess
    {
        private float m_fieldCameraDelay;
        private CameraComponent m_bigHitLeftCamera;
        private CameraComponent m_bigHitCentreCamera;
        private CameraComponent m_bigHitRightCamera;
        private FieldingCameraSystem m_fieldingCameraSystem;
        private bool m_FieldCameraActive;
        private float m_timeTilFieldCamera;
        private AthleteVisual m_catcher;
        /// <summary>
        /// Static, so a single map from FastTokenKey to int is shared by every BigHitCameraSystem
        /// instance rather than held per camera system.
        /// </summary>
        private static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap;
        /// <summary>
        /// Only a setter is exposed, so callers can assign the delay but cannot read it back
        /// through this property.
        /// </summary>
        public float FieldCameraDelay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public CameraComponent BigHitLeftCamera
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public CameraComponent BigHitCentreCamera
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public CameraComponent BigHitRightCamera
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public FieldingCameraSystem FieldingCameraSystem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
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
        /// Private and setter-only, so only code inside this class can change the active state
        /// through it.
        /// </summary>
        private bool FieldCameraActive
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetCatcherVisibility(bool visible)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DisableCameras()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BigHitCameraSystem()
        {
        }

        /// <summary>
        /// Explicit interface implementation, so it can be called only through an IFastAccess
        /// reference, never through a BigHitCameraSystem variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
