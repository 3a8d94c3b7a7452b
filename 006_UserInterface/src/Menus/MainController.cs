/*
 * Exposes a static Instance, null until assigned, carrying a LoadingInterface and a SetButtonState
 * switch that takes one flag.
 */
using UserInterface.Menus.Main;

namespace UserInterface.Menus
{
    public class MainController
    {
        public void SetButtonState(bool value0)
        {
        }

        public static UserInterface.Menus.MainController Instance { get; set; }

        public LoadingInterface LoadingInterface { get; set; }
    }
}
