using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using UserInterface.Menus.Shared.Interactive;

namespace UserInterface.Menus
{
    public class AnimationHelper
    {
        /// <summary>Takes the button out of the navigation: it takes no taps.</summary>
        public static void HideNav(TabButton _btnNext)
        {
            _btnNext.TouchEnabled = false;
        }

        /// <summary>Shows or hides the clip.</summary>
        public static void SetActive(MovieClip clip, bool active)
        {
            clip.visible = active;
        }

        public static void SetText(Textfield _txtUsername, string valueValue)
        {
            _txtUsername.Text = valueValue;
        }

        /// <summary>Sets the text, shrunk to the field (nothing is drawn: set whole).</summary>
        public static void SetTextWithAdjustment(Textfield txtRankTitle, string value1)
        {
            txtRankTitle.SetTextWithShrinking(value1);
        }

        /// <summary>Puts the button back in the navigation: it takes taps.</summary>
        public static void ShowNav(TabButton _btnNextOnly)
        {
            _btnNextOnly.TouchEnabled = true;
        }

        public static void ShowPopupNav(object value0)
        {
        }

        public static void UpdateTextFormat(Textfield _rewardValueTf)
        {
        }
    }
}
