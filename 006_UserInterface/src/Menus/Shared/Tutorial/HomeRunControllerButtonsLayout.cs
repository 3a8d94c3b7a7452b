/*
 * Switches the home run tutorial's controller artwork between Xbox and PlayStation styles.
 * SetControllerButtonsLayout shows one clip from each of the options, selector button and selector
 * axis pairs, hides the other, and moves the selector menu to the matching frame. PS4 and unknown
 * controllers both get the PlayStation set. UnsetControllerButtonsLayout hides only the options
 * pair, and the button, axis, gamepad icon and missing-control clips are not touched.
 */
using System.Diagnostics.CodeAnalysis;

namespace UserInterface.Menus.Shared.Tutorial
{
    using static Ixtarex.Engine.InputManager;
    using Ixtarex.Aspects;

    [Implements(typeof(Ixtarex.Engine.UI.Flash.Display.MovieClip))]
    public class HomeRunControllerButtonsLayout
    #region Display Objects
	:
Ixtarex.Engine.UI.Flash.Display.MovieClip, IFastAccess
    #endregion
    {
        #region Display Objects

              /// <summary>
              /// Each field starts as null through default(T). Every clip the two methods below
              /// touch must be assigned first, or setting Visible throws a NullReferenceException.
              /// </summary>
              public ButtonsPlayStation buttonsPlayStationHomeRun = default(UserInterface.Menus.Shared.Tutorial.ButtonsPlayStation);
              public AxisPlayStation axisPlayStationHomeRun = default(UserInterface.Menus.Shared.Tutorial.AxisPlayStation);
              public OptionsPlayStation optionsPlayStationHomeRun = default(UserInterface.Menus.Shared.Tutorial.OptionsPlayStation);
              public GamepadIcon gamepadIconHomeRun = default(UserInterface.Menus.Shared.Tutorial.GamepadIcon);
              public MissingControls missingControlPositionHomeRun = default(UserInterface.Menus.Shared.Tutorial.MissingControls);
              public MissingControlSwingBat missingControlSwingBatHomeRun = default(UserInterface.Menus.Shared.Tutorial.MissingControlSwingBat);
              public OptionsXbox optionsXboxHomeRun = default(UserInterface.Menus.Shared.Tutorial.OptionsXbox);
              public AxisXbox axisXboxHomeRun = default(UserInterface.Menus.Shared.Tutorial.AxisXbox);
              public ButtonsXbox buttonsXboxHomeRun = default(UserInterface.Menus.Shared.Tutorial.ButtonsXbox);
              public SelectorButtonPlaystation selectorButtonPlayStation = default(UserInterface.Menus.Shared.Tutorial.SelectorButtonPlaystation);
              public ButtonsSelectorXbox selectorButtonXbox = default(UserInterface.Menus.Shared.Tutorial.ButtonsSelectorXbox);
              public SelectorAxisPlayStation selectorAxisPlayStation = default(UserInterface.Menus.Shared.Tutorial.SelectorAxisPlayStation);
              public SelectorAxisXbox selectorAxisXbox = default(UserInterface.Menus.Shared.Tutorial.SelectorAxisXbox);
              public SelectorMenu selectorMenu = default(UserInterface.Menus.Shared.Tutorial.SelectorMenu);

        #endregion Display Objects

        public void SetControllerButtonsLayout(IOSControllerType ControllerType)
        {

            // The switch has no default branch, so a controller type outside these cases leaves
            // every clip and the menu frame as they were.
            switch (ControllerType)
            {
                case IOSControllerType.INPUT_CONTROLLER_TYPE_XBOX:
                    this.optionsXboxHomeRun.Visible = true;
                    this.optionsPlayStationHomeRun.Visible = false;
                    // The cast gives 0 for xboxMenuSelector, the first enum member, and 1 for
                    // playStationMenuSelector. This line and its twin below therefore depend on
                    // the member order.
                    this.selectorMenu.currentFrame = (int)SelectorMenu.menuFrame.xboxMenuSelector;

                    this.selectorButtonPlayStation.Visible = false;
                    this.selectorButtonXbox.Visible = true;

                    this.selectorAxisPlayStation.Visible = false;
                    this.selectorAxisXbox.Visible = true;


                    break;
                case IOSControllerType.INPUT_CONTROLLER_TYPE_PS4:
                // UNKNOWN falls into the PlayStation branch, so an unrecognised controller sets
                // frame 1 and shows the PlayStation clips.
                case IOSControllerType.INPUT_CONTROLLER_TYPE_UNKNOWN:
                    this.optionsXboxHomeRun.Visible = false;
                    this.optionsPlayStationHomeRun.Visible = true;
                    this.selectorMenu.currentFrame = (int)SelectorMenu.menuFrame.playStationMenuSelector;

                    this.selectorButtonPlayStation.Visible = true;
                    this.selectorButtonXbox.Visible = false;

                    this.selectorAxisPlayStation.Visible = true;
                    this.selectorAxisXbox.Visible = false;


                    break;
            }

        }

        /// <summary>
        /// Hides both options clips only. The selector buttons, selector axes and menu frame keep
        /// the family last chosen by SetControllerButtonsLayout.
        /// </summary>
        private void UnsetControllerButtonsLayout()
        {
            this.optionsXboxHomeRun.Visible = false;
            this.optionsPlayStationHomeRun.Visible = false;
        }
    }
}
