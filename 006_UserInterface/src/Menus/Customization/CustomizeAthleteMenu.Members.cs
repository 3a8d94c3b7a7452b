using System;
using System.Collections.Generic;
using SharedComponents.UserInterface.Control;

namespace UserInterface.Menus.Customization
{
    partial class CustomizeAthleteMenu
    {
        /// <summary>The joystick buttons' actions.</summary>
        private readonly Dictionary<JoystickButton, Action> joystickActions = new Dictionary<JoystickButton, Action>();

        /// <summary>What a controller's move on a list or a button calls, by kind.</summary>
        private readonly Dictionary<UpdateControllerType, Action<IInteractiveControl>> controllerListCallbacks = new Dictionary<UpdateControllerType, Action<IInteractiveControl>>();

        /// <summary>The row of the accessories list chosen last (-1: none).</summary>
        private int selectedElementIndex = -1;

        public void AddJoystickButtonAction(JoystickButton button, Action action)
        {
            joystickActions[button] = action;
        }

        /// <summary>Sets (null: removes) what a controller's move of that kind calls.</summary>
        public void SetUpdateControllerListCallback(UpdateControllerType type, Action<IInteractiveControl> callback)
        {
            if (callback == null)
                controllerListCallbacks.Remove(type);
            else
                controllerListCallbacks[type] = callback;
        }

        public void clearUpdateControllerListCallback()
        {
            controllerListCallbacks.Clear();
        }

        /// <summary>The menu answers touches and the controller only while enabled.</summary>
        public void enableFunctionality(bool enabled)
        {
            IsMenuInteractive = enabled;
        }

        /// <summary>The widget the controller acts on: it becomes the focused element.</summary>
        public void focusTspotWidget(object widget)
        {
            currentFocusElement = widget;
        }

        public void unfocusTspotWidget(object widget)
        {
            if (currentFocusElement == widget)
                currentFocusElement = null;
        }

        /// <summary>Chooses the row of the accessories list at that index.</summary>
        private void SelectElement(int index)
        {
            selectedElementIndex = index;
        }

        /// <summary>The frame of the menu with no section open.</summary>
        public const string ANIM_CLOSED = "closed";

        public object currentFocusElement { get; set; }

        public bool isRebalance { get; set; }
    }
}
