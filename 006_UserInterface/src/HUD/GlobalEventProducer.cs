/*
 * Offers a static AddListener taking an event key and its handler.
 */
namespace UserInterface.HUD
{
    public class GlobalEventProducer
    {
        public static void AddListener(object uIEvents, object uIEventsHandler)
        {
        }
    }
}
