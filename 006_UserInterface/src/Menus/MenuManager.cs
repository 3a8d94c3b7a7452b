using System;
using UserInterface.Menus.Options;

namespace UserInterface.Menus
{
    public class MenuManager
    {
        public static void BackMenu()
        {
        }

        public static void ChangeMenuTo(object hRNavigationMenu)
        {
        }

        public static bool ContainsMenu(Type value0)
        {
            return default;
        }

        public static void ContinueMenu()
        {
        }

        public object GetCurrentScreenType()
        {
            return default;
        }

        public object GetCurrentType()
        {
            return default;
        }

        public T GetMenu<T>()
        {
            return default;
        }

        public static object GetNextTutorial()
        {
            return default;
        }

        public static void LoadMenu(object identification)
        {
        }

        public void LoadMenuWithParameter(HelpMenu helpMenu, object previousMenu, object value2, int value3)
        {
        }

        public object ControllerManager { get; set; }

        public static MenuManager Instance { get; set; }

        public static object MenuFadeType { get; set; }

        public object PlayerManager { get; set; }

        public static object PreviousMenu { get; set; }

        public object RoomPF { get; set; }

        public static object ShowMenuEvent { get; set; }

        public object SoundManager { get; set; }

        public static object TransitionType { get; set; }

        public static object TutorialTypes { get; set; }
    }
}
