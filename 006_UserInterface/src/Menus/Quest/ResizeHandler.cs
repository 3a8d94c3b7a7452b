using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Quest
{
    public class ResizeHandler
    {
        public static void Register(MovieClip _background, object vector2, object bACKGROUND)
        {
        }

        public static void Register(MovieClip _goalsTimerContainer, object vector2, object fOOTER, float marginOfTimeBar, int value4)
        {
        }
    }
}
