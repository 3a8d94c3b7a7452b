namespace UserInterface.Menus.Common
{
    public class InteractiveManager
    {
        public void AddNavigationButton(object gROUP_HR_CONTROLS, object movieName, object clickHandler, object value3)
        {
        }

        public void EnableJoyStickDirection()
        {
        }

        public void RemoveGroup(object gROUP_HR_CONTROLS)
        {
        }

        public void RemoveSceneGroup(object gROUP_HR)
        {
        }

        public void StartGroup(object gROUP_HR, MainBridgeComponent bridge)
        {
        }

        public static object GROUP_HR { get; set; }

        public static object GROUP_HR_CONTROLS { get; set; }

        public static UserInterface.Menus.Common.InteractiveManager instance { get; set; }
    }
}
