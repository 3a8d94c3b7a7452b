using System;

namespace UserInterface.Menus.Customization
{
    partial class CustomizationMenu
    {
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

        public object SHOW { get; set; }

        public object UniformsList_SelectionChanged { get; set; }

        public CustomizationMenu.AthletesBackgroundData athletesBackground { get; set; }

        public CustomizationMenu.AthletesListData athletesList { get; set; }

        public CustomizationMenu.ButtonsBackgroundData buttonsBackground { get; set; }

        public bool isShowComplete { get; set; }

        public CustomizationMenu.UniformListData uniformList { get; set; }

        public class AthletesBackgroundData
        {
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

            public object RowAt(object selectedAthleteIndex)
            {
                return default;
            }

            public void SetNewMemoryCount()
            {
            }

            public void SetUpdateControllerListCallback(Action<object> athletesList_UpdateControllerList)
            {
            }

            public object SelectedIndex { get; set; }

            public CustomizationMenu.AthletesListData.SelectedItemData SelectedItem { get; set; }

            public class SelectedItemData
            {
                public object Id { get; set; }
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

            public void Init(uint value0, object clubUniforms, Action value2)
            {
            }

            public void MoveSelection(object uP)
            {
            }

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

            public object SelectionChanged { get; set; }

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
