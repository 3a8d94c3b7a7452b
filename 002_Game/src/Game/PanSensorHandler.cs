/*
 * Gamepad sensor handler that holds a facing speed, a strafe speed, a target GameObject and a
 * PanMode. It overrides Update(dt) and OnSensorChanged from GamepadSensorHandler.
 */
using GameConfiguration;
using Ixtarex.Engine;
using System.Runtime.CompilerServices;
namespace Game
{
    public class PanSensorHandler : GamepadSensorHandler
    {
        /// <summary>
        /// Backed by int, with HorzontalPlane as 0, so HorzontalPlane is the value any PanMode
        /// field holds before it is assigned.
        /// </summary>
        public enum PanMode : int
        {
            HorzontalPlane = 0,
            LookDirection = 1
        }
        private float m_facingSpeed;
        private float m_strafeSpeed;
        /// <summary>
        /// The constructor takes no mode argument, so this field stays at HorzontalPlane unless
        /// something else assigns it.
        /// </summary>
        private PanSensorHandler.PanMode m_panMode;
        private GameObject m_target;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PanSensorHandler(float facingSpeed, float strafeSpeed, GameObject target)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Update(float dt)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnSensorChanged(GamepadSensorEvent sensorEvent)
        {
        }
    }
}
