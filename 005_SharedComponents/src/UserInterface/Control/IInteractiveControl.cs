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
    }
}
