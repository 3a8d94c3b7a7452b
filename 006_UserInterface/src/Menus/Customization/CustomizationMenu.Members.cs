/*
 * Adds to the partial CustomizationMenu class the members it uses to drive its lists and
 * backgrounds. These are athlete and uniform list objects, two background objects that move by
 * offsets, and calls for joystick actions, camera animation, frame jumps, 3D setup and refresh.
 * Both lists raise SelectionChanged with an integer. UniformsList_SelectionChanged reacts by
 * calling ShowUniform3DModels with a flag for the club shop section.
 */
using System;

namespace UserInterface.Menus.Customization
{
    partial class CustomizationMenu
    {
        /// <summary>
        /// Takes a JoystickButton value, such as BUTTON_RIGHT, and an Action to associate with it.
        /// </summary>
        public void AddJoystickButtonAction(JoystickButton bUTTON_RIGHT, Action aMoveJoystickRight)
        {
        }

        public void GoToAndPlay(string uNIFORM_TO_CUSTOMIZE_START_FRAME)
        {
        }

        public void PlayCameraAnimation(string value0)
        {
        }

        public void Refresh()
        {
        }

        public void Setup3D()
        {
        }

        public void hideList(object uniformList)
        {
        }

        public MenuId PreviousMenuId { get; set; }

        /// <summary>The frame of a tab's bottom image that shows it.</summary>
        public const string SHOW = "show";

        /// <summary>A new uniform row shows its uniforms on the model: AWAY in the club shop, HOME otherwise.</summary>
        private void UniformsList_SelectionChanged(int index)
        {
            // The flag is true only while currentState is UNIFORM_CLUB_SHOP and false in every
            // other section, whatever row was picked.
            ShowUniform3DModels(currentState == MenuSection.UNIFORM_CLUB_SHOP);
        }

        public CustomizationMenu.AthletesBackgroundData athletesBackground { get; set; }

        public CustomizationMenu.AthletesListData athletesList { get; set; }

        public CustomizationMenu.ButtonsBackgroundData buttonsBackground { get; set; }

        public bool isShowComplete { get; set; }

        public CustomizationMenu.UniformListData uniformList { get; set; }

        public class AthletesBackgroundData
        {
            /// <summary>
            /// Takes two offsets; the second is named halfHeight.
            /// </summary>
            public void move(float value0, float halfHeight)
            {
            }
        }

        public class AthletesListData
        {
            public event Action<int> SelectionChanged;

            public void Init(uint value0, AthleteManager value1, bool value2)
            {
            }

            public void InitSelectedIndex(int selectedIndex)
            {
            }

            /// <summary>
            /// Returns the row's GenericButton for an athlete index.
            /// </summary>
            public UserInterface.Menus.Shared.Interactive.GenericButton RowAt(int selectedAthleteIndex)
            {
                return default;
            }

            public void SetNewMemoryCount()
            {
            }

            /// <summary>
            /// Registers a callback that receives an IInteractiveControl.
            /// </summary>
            public void SetUpdateControllerListCallback(Action<SharedComponents.UserInterface.Control.IInteractiveControl> athletesList_UpdateControllerList)
            {
            }

            public int SelectedIndex { get; set; }

            /// <summary>
            /// The selected item carries the athlete's Id, and SelectedIndex gives its row
            /// position.
            /// </summary>
            public CustomizationMenu.AthletesListData.SelectedItemData SelectedItem { get; set; }

            public class SelectedItemData
            {
                public DB.Athlete.ID Id { get; set; }
            }
        }

        public class ButtonsBackgroundData
        {
            public void move(float value0, float halfHeight)
            {
            }
        }

        public class UniformListData
        {
            public void CleanupObservers()
            {
            }

            public void Clear()
            {
            }

            /// <summary>
            /// The third argument is a callback that receives a GenericButton.
            /// </summary>
            public void Init(uint value0, object clubUniforms, Action<UserInterface.Menus.Shared.Interactive.GenericButton> value2)
            {
            }

            /// <summary>
            /// FlashConstants holds a single value, UP, which matches this parameter's name.
            /// </summary>
            public void MoveSelection(object uP)
            {
            }

            /// <summary>
            /// Each row result exposes a controller object.
            /// </summary>
            public CustomizationMenu.UniformListData.RowAtResult RowAt(int value0)
            {
                return default;
            }

            public void focus()
            {
            }

            public int Count { get; set; }

            public bool EnableScroll { get; set; }

            public CustomizationMenu.UniformListData.MovieClipData MovieClip { get; set; }

            public CustomizationMenu.UniformListData.SelectedItemData SelectedItem { get; set; }

            public event Action<int> SelectionChanged;

            public class MovieClipData
            {
                public void move(float value0, float value1)
                {
                }
            }

            public class RowAtResult
            {
                public object controller { get; set; }
            }

            public class SelectedItemData
            {
                public object data { get; set; }
            }
        }
    }
}
