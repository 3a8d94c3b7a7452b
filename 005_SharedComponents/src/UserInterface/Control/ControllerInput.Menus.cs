using System;
using Ixtarex.Engine;

namespace SharedComponents.UserInterface.Control
{
    /// <summary>
    /// The part of the controller input that ControllerInput.cs lacks: the event that the baseball menus (MenuPlus)
    /// listen to (the controller changed), and the handler type of its mouse input event (MouseInputSent).
    /// </summary>
    public partial class ControllerInput
    {
        public EventHandler OnControllerChanged;

        public delegate void MouseInputSentDelegate(InputEvent inputEvent);
    }
}
