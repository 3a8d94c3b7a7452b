/*
 * Static, settable event names for stage addition and removal, plus a UIEvents value.
 */
namespace UserInterface.HUD
{
    public class EventType
    {
        public static string ADDED_TO_STAGE { get; set; }

        public static string REMOVED_FROM_STAGE { get; set; }

        public static object UIEvents { get; set; }
    }
}
