/*
 * Exposes a static SoundsController, null until assigned, whose ControllerInvalid method is
 * reached through Sounds.SoundsController.
 */
namespace UserInterface.Core
{
    public class Sounds
    {
        public static Sounds.SoundsControllerType SoundsController { get; set; }

        public class SoundsControllerType
        {
            public void ControllerInvalid()
            {
            }
        }
    }
}
