using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Results
{
    // What the home-run game over does with the background: the backdrop, the two sides' avatars and the
    // crowd's corner icons (a frame per crowd row count).
    public partial class ResultsBackground
    {
        public MovieClip bg;
        public MovieClip avatars;
        public MovieClip cornerIcons;

        /// <summary>Stretched to the stage's aspect at its own height.</summary>
        public void Resize(float width, float height)
        {
            this.width = width / height * this.height;
        }

        public void HideAvatars(bool hide)
        {
            avatars.Visible = !hide;
        }

        public void ShowCornerIcons(int crowdRows)
        {
            cornerIcons.GotoAndStop(crowdRows);
            cornerIcons.Visible = true;
        }

        public void hideBg()
        {
            bg.Visible = false;
        }
    }
}
