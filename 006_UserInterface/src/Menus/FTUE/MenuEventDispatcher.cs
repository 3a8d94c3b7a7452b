/*
 * Static calls that move a tutorial on to its next slide, either by tutorial type alone or by type
 * with an extra integer.
 */
namespace UserInterface.Menus.FTUE
{
    public class MenuEventDispatcher
    {
        public static void TutorialNextSlide(TutorialType career)
        {
        }

        public static void TutorialNextSlide(TutorialType tutorialType, int value1)
        {
        }
    }
}
