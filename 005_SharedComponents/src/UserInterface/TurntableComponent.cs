/*
 * A main-menu component, registered as MainMenu/Turntable, that holds a RotationController, an
 * input hook and a box collider. Tuning values (torque damping, speed limits, reset, return and
 * delay times, default rotation) arrive through write-only properties, while the controller itself
 * is readable through Controller. The engine lifecycle hooks OnPostStart, OnUpdate and OnStop
 * bracket its active life. Press state is kept across frames in _pressed, _touchId and
 * _touchPointX.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.Math;
using Ixtarex.Engine.UI;
using Ixtarex.Util;
using SharedComponents.Utilities.Animation;
using SharedComponents.Utilities.Animation.Easing;

namespace SharedComponents.UserInterface
{
    using Component = Ixtarex.Engine.Component;

    [KeepInHeadlessMode(false)]
    [Component("MainMenu/Turntable", false)]
    public class TurntableComponent : Component, IFastAccess
    {
        private static System.Collections.Generic.Dictionary<FastTokenKey, int> __FastAccessMap;

        private InputManager.InputHook _inputHook;

        /// <summary>
        /// Readonly, so the controller instance is fixed once construction ends; Controller exposes
        /// it without allowing it to be replaced.
        /// </summary>
        private readonly RotationController _controller;

        public RotationController Controller
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
        }

        private bool _interactive;

        private LegacyAxisBoxColliderComponent _boxCollider;

        /// <summary>
        /// This property and the other tuning properties below have setters only, so their values
        /// cannot be read back from this component.
        /// </summary>
        public Angle TorqueDamp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public Angle MaxRotationSpeed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public Angle MinRotationSpeed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public Time ResetTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public Time ReturnTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public Time ReturnDelay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public Angle DefaultRotation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public bool Interactive
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public LegacyAxisBoxColliderComponent BoxCollider
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnPostStart()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnStop()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnUpdate()
        {
        }

        /// <summary>
        /// Protected and virtual, so subclasses can extend disposal by overriding it alongside the
        /// public Dispose().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool includeManagedResources)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TurntableComponent()
        {
        }

        private bool _pressed;

        private ulong _touchId;

        /// <summary>
        /// Only a horizontal coordinate is kept; there is no matching Y field.
        /// </summary>
        private float _touchPointX;

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
