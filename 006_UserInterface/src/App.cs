/*
 * Exposes a settable static Instance of App and an untyped mclick property, both null until
 * assigned.
 */
namespace UserInterface
{
    public class App
    {
        public static UserInterface.App Instance { get; set; }

        public object mclick { get; set; }
    }
}
