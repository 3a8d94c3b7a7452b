/*
 * Holds static button settings: an event-type holder with a settable CLICK name, and a
 * disabled-state name.
 */
namespace UserInterface.Menus
{
    public class ButtonBase
    {
        public static ButtonBase.EventTypeType EventType { get; set; }

        public static string StateDisabled { get; set; }

        public class EventTypeType
        {
            public string CLICK { get; set; }
        }
    }
}
