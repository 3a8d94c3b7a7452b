using System;

namespace UserInterface.Menus.Customization
{
    partial class CustomizeAthleteMenu
    {
        public void AddJoystickButtonAction(JoystickButton bUTTON_RIGHT, Action aMoveJoystickRight)
        {
        }

        public void SetUpdateControllerListCallback(UpdateControllerType lIST, object accesoriesList_UpdateControllerList)
        {
        }

        public void clearUpdateControllerListCallback()
        {
        }

        public void enableFunctionality(bool value0)
        {
        }

        public void focusTspotWidget(CustomizationSectionButton button)
        {
        }

        public void unfocusTspotWidget(CustomizationSectionButton accesoriesList)
        {
        }

        public object ANIM_CLOSED { get; set; }

        public object currentFocusElement { get; set; }

        public bool isRebalance { get; set; }
    }
}
