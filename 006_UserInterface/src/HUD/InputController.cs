/*
 * Offers raw and gamepad input events on a settable static Instance, with switches for mouse use
 * and tap cooldown.
 */
using Ixtarex.Engine;
using System;

namespace UserInterface.HUD
{
    public class InputController
    {
        public event Action<Gamepad.InputSource, InputManager.InputEventType, bool> ControllerInputPerformed;

        public event Action<InputEvent> InputPerformed;

        public static UserInterface.HUD.InputController Instance { get; set; }

        public bool MouseEnabled { get; set; }

        public bool TapCooldownInEffect { get; set; }
    }
}
