/*
 * Animated MovieClip holding the event screen's small and large titles and countdown text, which
 * EventsMenu fills in.
 */
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface.Utils;

namespace UserInterface.Menus.Events
{
    public partial class EventAnim : MovieClip
    {
        public TitleSmall txtTextSmall;
        public TitleLarge txtTextLarge;
        public TimeText timer;

        public EventAnim()
        {
            MovieClipUtils.AddStops(this, false);
        }
    }
}
