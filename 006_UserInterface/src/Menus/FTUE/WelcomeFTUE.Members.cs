namespace UserInterface.Menus.FTUE
{
    partial class WelcomeFTUE
    {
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
