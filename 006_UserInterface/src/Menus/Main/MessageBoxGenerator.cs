/*
 * Reached through GetInstance, it builds a pop-up from a bool and a tuple of popup type, accept
 * Action, cancel value and url. It also reports whether any pop-up is visible.
 */
namespace UserInterface.Menus.Main
{
    public class MessageBoxGenerator
    {
        public static UserInterface.Menus.Main.MessageBoxGenerator GetInstance()
        {
            return default;
        }

        public object buildPopup((UserInterface.BridgeTypes.PopupType type, System.Action onAccept, object onCancel, object url) value0, bool value1)
        {
            return default;
        }

        public bool isAnyVisible()
        {
            return default;
        }
    }
}
