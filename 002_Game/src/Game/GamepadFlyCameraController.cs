/*
 * Drives a fly camera from gamepad input on the attached camera component. ActivateFlyCamera
 * switches the camera into fly mode, then fills the button and sensor handler maps, registers each
 * entry with the input hook under GamepadSetId, and hands that hook to the camera. DisableFlyCam
 * reverses this by deregistering every stored pair before clearing the maps, so the maps also
 * record what is currently registered. While active, OnUpdate lets the camera advance its own fly
 * motion each frame.
 */
using System.Collections.Generic;
using Game.Framework.FrameSystem;
using Ixtarex.Engine;
using Ixtarex.Engine.InputManager;
using Ixtarex.Util;

namespace Game
{
    public partial class GamepadFlyCameraController : Component
    {
        /// <summary>
        /// DisableFlyCam and OnUpdate check this for null, but ActivateFlyCamera and HookToInput
        /// dereference it directly, so a camera must be attached before activation.
        /// </summary>
        [Attachments(AttachmentAttribute.Mode.LocalInParent, typeof(CameraComponent))]
        private CameraComponent m_attachedCamera;
        private InputManager.InputHook m_inputHook;
        /// <summary>
        /// The same handler instances stored here are later passed to deregistration, so entries
        /// must not be replaced while the input is hooked.
        /// </summary>
        private Dictionary<GamepadButtonInfo, GamepadButtonHandler> m_gamepadButtonHandlers = new Dictionary<GamepadButtonInfo, GamepadButtonHandler>();
        private Dictionary<GamepadSensorInfo, GamepadSensorHandler> m_gamepadSensorHandlers = new Dictionary<GamepadSensorInfo, GamepadSensorHandler>();

        [InitializedLocalField("m_attachedCamera", new float[] { 0, 0, 0 })]
        public float ElevationSpeed {set {}}
        [InitializedLocalField("m_attachedCamera", new float[] { 0, 0, 0 })]
        public float FacingSpeed {set {}}
        [InitializedLocalField("m_attachedCamera", new float[] { 0, 0, 0 })]
        public float StrafeSpeed {set {}}
        [InitializedLocalField("m_attachedCamera", new float[] { 0, 0, 0 })]
        public Angle LookSpeed {set {}}

        [InitializedLocalField("m_attachedCamera", new float[] { 0, 0, 0 })]
        public Angle FOVZoomSpeed {set {}}

        [InitializedLocalField("m_attachedCamera")]
        public bool InvertY {set {}}

        [InitializedLocalField("m_attachedCamera")]
        public uint InputPriority { set { } }
 
        public CameraComponent AttachedCamera{get{return m_attachedCamera;}}

        /// <summary>
        /// The camera enters fly mode first; HookToInput registers the handlers and hands the hook
        /// to the camera as its last step.
        /// </summary>
        public void ActivateFlyCamera()
        {
            // Take control over the camera
            AttachedCamera.ActivateFlyCamera();
            HookToInput();
        }

        /// <summary>
        /// A second call skips deregistration, because UnhookInput returns early once m_inputHook
        /// is null.
        /// </summary>
        public void DisableFlyCam()
        {
            if (AttachedCamera != null)
                AttachedCamera.DeactivateFlyCamera();

            UnhookInput();
        }

        public override void OnUpdate()
        {
            if (AttachedCamera == null)
                return;

            AttachedCamera.UpdateFlyCamera();
        }

        private void HookToInput()
        {
            // Unhooking and clearing first empties both handler maps, so the Adds below don't throw on
            // duplicate keys when the camera was already hooked.
            UnhookInput();
            m_gamepadButtonHandlers.Clear();
            m_gamepadSensorHandlers.Clear();
            // Buttons are distinct keys but handlers repeat: RightTrigger and DPadRight both turn
            // right, and LeftTrigger and DPadLeft both turn left.
            m_gamepadButtonHandlers.Add(GamepadButtonInfo.ButtonA, GoDown);
            m_gamepadButtonHandlers.Add(GamepadButtonInfo.ButtonB, GoUp);
            m_gamepadButtonHandlers.Add(GamepadButtonInfo.DPadDown, GoBackward);
            m_gamepadButtonHandlers.Add(GamepadButtonInfo.DPadUp, GoForward);
            m_gamepadButtonHandlers.Add(GamepadButtonInfo.DPadLeft, TurnLeft);
            m_gamepadButtonHandlers.Add(GamepadButtonInfo.DPadRight, TurnRight);
            m_gamepadButtonHandlers.Add(GamepadButtonInfo.ButtonX, GoLeft);
            m_gamepadButtonHandlers.Add(GamepadButtonInfo.ButtonY, GoRight);
            m_gamepadButtonHandlers.Add(GamepadButtonInfo.RightTrigger, TurnRight);
            m_gamepadButtonHandlers.Add(GamepadButtonInfo.LeftTrigger, TurnLeft);

            m_gamepadSensorHandlers.Add(GamepadSensorInfo.GyroscopePitch, GyroPitch);
            m_gamepadSensorHandlers.Add(GamepadSensorInfo.GyroscopeRoll, GyroRoll);
            m_gamepadSensorHandlers.Add(GamepadSensorInfo.GyroscopeYaw, GyroYaw);

            // Registration is driven from the map contents so UnhookInput can later deregister
            // exactly these same key and handler pairs.
            foreach (KeyValuePair<GamepadButtonInfo, GamepadButtonHandler> buttonListener in m_gamepadButtonHandlers)
            {
                BindButtonInput(buttonListener.Key, buttonListener.Value);

            }

            foreach (KeyValuePair<GamepadSensorInfo, GamepadSensorHandler> sensorListener in m_gamepadSensorHandlers)
            {
                BindSensorInput(sensorListener.Key, sensorListener.Value);

            }

            // The camera receives the same hook object that the registrations above were made on.
            AttachedCamera.InputHook = m_inputHook;
        }

        private void UnhookInput()
        {
            // Deregistration has to run before the maps are cleared, since clearing first would
            // lose the pairs to remove; nulling the hook then marks the controller as unhooked.
            if (m_inputHook != null)
            {
                foreach (KeyValuePair<GamepadButtonInfo, GamepadButtonHandler> buttonListener in m_gamepadButtonHandlers)
                {
                    m_inputHook.DeregisterGamepadButtonHandler(GamepadSetId, buttonListener.Key, buttonListener.Value);
                }

                foreach (KeyValuePair<GamepadSensorInfo, GamepadSensorHandler> sensorListener in m_gamepadSensorHandlers)
                {
                    m_inputHook.DeregisterGamepadSensorHandler(GamepadSetId, sensorListener.Key, sensorListener.Value);
                }

                m_gamepadButtonHandlers.Clear();
                m_gamepadSensorHandlers.Clear();
                m_inputHook = null;
            }
        }

        private void BindButtonInput(GamepadButtonInfo buttonInfo, GamepadButtonHandler handler)
        {
            m_inputHook.RegisterGamepadButtonHandler(GamepadSetId, buttonInfo, handler);
        }

        private void BindSensorInput(GamepadSensorInfo sensorInfo, GamepadSensorHandler handler)
        {
            m_inputHook.RegisterGamepadSensorHandler(GamepadSetId, sensorInfo, handler);
        }

    }
}
