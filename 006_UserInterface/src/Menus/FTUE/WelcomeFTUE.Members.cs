/*
 * Gives WelcomeFTUE two text lookups, one of which also takes a team flag and a team name. It also
 * adds a Show call, calls to read and set the current frame label, and an ON_FRAME label.
 */
namespace UserInterface.Menus.FTUE
{
    partial class WelcomeFTUE
    {
        public string GetLocalizedText(string value0)
        {
            return default;
        }

        public string GetLocalizedText(string value0, object teamFlag, object teamName)
        {
            return default;
        }

        public void Show()
        {
        }

        public string getCurrentLabel()
        {
            return default;
        }

        public void setCurrentFrameLabel(string oUTRO_ANIMATION_END)
        {
        }

        public string ON_FRAME { get; set; }
    }
}
