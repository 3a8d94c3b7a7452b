namespace SharedComponents.UserInterface.Control
{
    /// <summary>
    /// A UI control that a controller (gamepad or keyboard) can move to and act on: the members that
    /// SimpleControllerButton and the 006 buttons and cards hold in common.
    /// </summary>
    public interface IInteractiveControl
    {
        void Activate();

        void Select();

        void Return();

        void Deselect(bool playSound = true);

        void Hover();

        void RemoveHover();

        /// <summary>An input the controller input sends to the selected control: a click activates it.</summary>
        void ProcessInput(Ixtarex.Engine.Gamepad.InputSource inputSource, Ixtarex.Engine.InputManager.InputEventType type)
        {
            if (type == Ixtarex.Engine.InputManager.InputEventType.CLICK)
                Activate();
        }
    }
}
