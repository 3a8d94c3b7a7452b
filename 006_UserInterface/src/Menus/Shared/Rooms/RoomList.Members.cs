/*
 * Defines the delegate signatures for room-list callbacks: an int index for selection, no
 * arguments for a data-source change, an IInteractiveControl for control updates, and an object
 * for up and back presses.
 */
using SharedComponents.UserInterface.Control;

namespace UserInterface.Menus.Shared.Rooms
{
    partial class RoomList
    {
        public delegate void SelectionChangeDelegate(int index);
        public delegate void DataSourceChangeDelegate();
        public delegate void ControlsUpdatedDelegate(IInteractiveControl interactiveControl);
        public delegate void UpPressedDelegate(object obj);
        public delegate void BackPressedDelegate(object obj);
    }
}
