using System;

namespace SharedComponents.UserInterface.Control
{
    /// <summary>
    /// The part of the controller input that the baseball menus (MenuPlus) listen to: the controller changed.
    /// Its other part (ControllerInput.cs) is out of the build (README).
    /// </summary>
    public partial class ControllerInput
    {
        public EventHandler OnControllerChanged;
    }
}
