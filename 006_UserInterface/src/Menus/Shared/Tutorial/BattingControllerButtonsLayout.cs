/*
 * Switches the batting tutorial's controller artwork between Xbox and PlayStation styles. It
 * toggles the visibility of paired clips and moves the selector menu to a matching frame.
 * SetControllerButtonsLayout is the entry point: each recognised controller type shows one clip of
 * each pair and hides the other, and the unknown type is handled like PS4.
 * UnsetControllerButtonsLayout hides all the pairs at once. Only the selector button, options,
 * steal-base axis and selector axis clips are touched. The swing, bunt and emote button clips, the
 * gamepad icon and the missing-control clips keep whatever visibility they already had.
 */
using System.Diagnostics.CodeAnalysis;

namespace UserInterface.Menus.Shared.Tutorial
{
    using static Ixtarex.Engine.InputManager;
    using Ixtarex.Aspects;

    [Implements(typeof(Ixtarex.Engine.UI.Flash.Display.MovieClip))]
    public class BattingControllerButtonsLayout
    #region Display Objects
	:
Ixtarex.Engine.UI.Flash.Display.MovieClip, IFastAccess
    #endregion
    {
        #region Display Objects
           /// <summary>
           /// Every clip field starts as null through default(T). The clips that the two methods
           /// below touch must be assigned before either method runs, or the first property access
           /// throws a NullReferenceException.
           /// </summary>
           public ButtonsPlayStation buttonsPlayStationBattingSwingBat = default(UserInterface.Menus.Shared.Tutorial.ButtonsPlayStation);
          public AxisPlayStation axisPlayStationBatting = default(UserInterface.Menus.Shared.Tutorial.AxisPlayStation);
            public OptionsPlayStation optionsPlayStationBatting = default(UserInterface.Menus.Shared.Tutorial.OptionsPlayStation);
            public GamepadIcon gamepadIconHomeRun = default(UserInterface.Menus.Shared.Tutorial.GamepadIcon);
            public MissingControls missingControlsBattingPositionBatter = default(UserInterface.Menus.Shared.Tutorial.MissingControls);
            public MissingControlSwingBat missingControlSwingBat = default(UserInterface.Menus.Shared.Tutorial.MissingControlSwingBat);
            public MissingControlBunt missingControlBunt = default(UserInterface.Menus.Shared.Tutorial.MissingControlBunt);
            public MissingControlEmotes missingControlEmotes = default(UserInterface.Menus.Shared.Tutorial.MissingControlEmotes);
            public OptionsXbox optionsXboxBatting = default(UserInterface.Menus.Shared.Tutorial.OptionsXbox);
            public AxisXbox axisXboxBatting = default(UserInterface.Menus.Shared.Tutorial.AxisXbox);
            public ButtonsXbox buttonsXboxBattingSwingBat = default(UserInterface.Menus.Shared.Tutorial.ButtonsXbox);
            public AxisXbox axisXboxBattingStealBase = default(UserInterface.Menus.Shared.Tutorial.AxisXbox);
            public AxisPlayStation axisPlayStationBattingStealBase = default(UserInterface.Menus.Shared.Tutorial.AxisPlayStation);
            public SelectorButtonPlaystation selectorButtonPlayStationBatting = default(UserInterface.Menus.Shared.Tutorial.SelectorButtonPlaystation);
            public ButtonsSelectorXbox selectorButtonXboxBatting = default(UserInterface.Menus.Shared.Tutorial.ButtonsSelectorXbox);
            public SelectorButtonPlaystationBunt selectorButtonPlaystationBunt = default(UserInterface.Menus.Shared.Tutorial.SelectorButtonPlaystationBunt);
            public ButtonsSelectorXboxBunt buttonsSelectorXboxBunt = default(UserInterface.Menus.Shared.Tutorial.ButtonsSelectorXboxBunt);
            public SelectorButtonPlaystationEmotes selectorButtonPlaystationEmotes = default(UserInterface.Menus.Shared.Tutorial.SelectorButtonPlaystationEmotes);
            public ButtonsSelectorXboxEmotes buttonsSelectorXboxEmotes = default(UserInterface.Menus.Shared.Tutorial.ButtonsSelectorXboxEmotes);
            public SelectorAxisPlayStation selectorAxisPlayStationBatting = default(UserInterface.Menus.Shared.Tutorial.SelectorAxisPlayStation);
            public SelectorAxisXbox selectorAxisXboxBatting = default(UserInterface.Menus.Shared.Tutorial.SelectorAxisXbox);
            public SelectorMenu selectorMenuBatting = default(UserInterface.Menus.Shared.Tutorial.SelectorMenu);
            public ButtonsXbox buttonsXboxBattingEmotes = default(UserInterface.Menus.Shared.Tutorial.ButtonsXbox);
            public ButtonsPlayStation buttonsPlayStationBattingEmotes = default(UserInterface.Menus.Shared.Tutorial.ButtonsPlayStation);
            public ButtonsXbox buttonsXboxBattingBunt = default(UserInterface.Menus.Shared.Tutorial.ButtonsXbox);
            public ButtonsPlayStation buttonsPlayStationBattingBunt = default(UserInterface.Menus.Shared.Tutorial.ButtonsPlayStation);
        #endregion Display Objects

        /// <summary>
        /// The switch has no default branch, so a controller type that matches no case changes
        /// nothing. The layout then keeps whichever family was shown before.
        /// </summary>
        public void SetControllerButtonsLayout(IOSControllerType ControllerType)
        {
            switch (ControllerType)
            {
                case IOSControllerType.INPUT_CONTROLLER_TYPE_XBOX:
                    {
                        // The enum member is cast to its underlying int. xboxMenuSelector is the
                        // first member and so gives 0, and playStationMenuSelector gives 1. The
                        // chosen frame therefore depends on the member order in
                        // SelectorMenu.menuFrame.
                        this.selectorMenuBatting.currentFrame = (int)SelectorMenu.menuFrame.xboxMenuSelector;
                        // Each pair is set both ways. Switching from one family to the other
                        // therefore never leaves both clips of a pair visible.
                        this.selectorButtonPlayStationBatting.Visible = false;
                        this.selectorButtonXboxBatting.Visible = true;

                        this.optionsXboxBatting.Visible = true;
                        this.optionsPlayStationBatting.Visible = false;
                        this.axisXboxBattingStealBase.Visible = true;
                        this.axisPlayStationBattingStealBase.Visible = false;


                        this.selectorAxisPlayStationBatting.Visible = false;
                        this.selectorAxisXboxBatting.Visible = true;
                        break;
                    }
                // PS4 and UNKNOWN share this branch. An unrecognised controller gets the
                // PlayStation clips and frame 1 of the selector menu.
                case IOSControllerType.INPUT_CONTROLLER_TYPE_PS4:
                case IOSControllerType.INPUT_CONTROLLER_TYPE_UNKNOWN:
                    {
                        this.selectorMenuBatting.currentFrame = (int)SelectorMenu.menuFrame.playStationMenuSelector;
                        this.selectorButtonPlayStationBatting.Visible = true;
                        this.selectorButtonXboxBatting.Visible = false;
                        this.optionsXboxBatting.Visible = false;
                        this.optionsPlayStationBatting.Visible = true;
                        this.axisXboxBattingStealBase.Visible = false;
                        this.axisPlayStationBattingStealBase.Visible = true;

                        this.selectorAxisPlayStationBatting.Visible = true;
                        this.selectorAxisXboxBatting.Visible = false;
                        break;
                    }
            }
        }

        /// <summary>
        /// Hides all eight clips that SetControllerButtonsLayout toggles, both families of each
        /// pair, and leaves the selector menu frame unchanged. A later call to
        /// SetControllerButtonsLayout shows one family again.
        /// </summary>
        private void UnsetControllerButtonsLayout()
        {
            this.optionsXboxBatting.Visible = false;
            this.optionsPlayStationBatting.Visible = false;

            this.axisXboxBattingStealBase.Visible = false;
            this.axisPlayStationBattingStealBase.Visible = false;

            this.selectorButtonPlayStationBatting.Visible = false;
            this.selectorButtonXboxBatting.Visible = false;
            this.selectorAxisPlayStationBatting.Visible = false;
            this.selectorAxisXboxBatting.Visible = false;
        }
    }
}
