/*
 * Gamepad button handler that holds a camera reference. Its constructor takes an Angle and the
 * camera, and OnButtonHeld receives the frame's delta time; only the camera has its own field in
 * this class.
 */
using GameConfiguration;
using Ixtarex.Engine;
using System.Runtime.CompilerServices;
namespace Game
{
    public class FOVButtonHandler : GamepadButtonHandler
    {
        private CameraComponent m_camera;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FOVButtonHandler(Angle fovChange, CameraComponent camera)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnButtonHeld(float dt)
        {
        }
    }
}
