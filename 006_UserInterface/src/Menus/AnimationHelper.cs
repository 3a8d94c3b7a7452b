using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using UserInterface.Menus.Shared.Interactive;

namespace UserInterface.Menus
{
    public class AnimationHelper
    {
        public static void HideNav(TabButton _btnNext)
        {
        }

        public static void SetActive(MovieClip yearsPlayed, bool value1)
        {
        }

        public static void SetText(Textfield _txtUsername, string valueValue)
        {
        }

        public static void SetTextWithAdjustment(Textfield txtRankTitle, object value1)
        {
        }

        public static void ShowNav(TabButton _btnNextOnly)
        {
        }

        public static void ShowPopupNav(object value0)
        {
        }

        public static void UpdateTextFormat(Textfield _rewardValueTf)
        {
        }
    }
}
