/*
 * Gamepad sensor handler with a target GameObject and a Y-inversion flag. It overrides both the
 * public per-frame Update(dt) and the protected OnSensorChanged callback inherited from
 * GamepadSensorHandler.
 */
using Ixtarex.Engine;
using GameConfiguration;
using System.Runtime.CompilerServices;
namespace Game
{
    public class LookSensorHandler : GamepadSensorHandler
    {
        private GameObject m_target;
        private bool m_invertY;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LookSensorHandler(Angle lookSpeed, bool invertY, GameObject target)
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
