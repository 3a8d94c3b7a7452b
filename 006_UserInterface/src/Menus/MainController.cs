using UserInterface.Menus.Main;

namespace UserInterface.Menus
{
    public class MainController
    {
        public void SetButtonState(bool value0)
        {
        }

        public static MainController Instance { get; set; }

        public LoadingInterface LoadingInterface { get; set; }
    }
}
