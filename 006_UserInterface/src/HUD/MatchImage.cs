namespace UserInterface.HUD
{
    public class MatchImage
    {
        /// <summary>The image shown in that clip.</summary>
        public MatchImage(Ixtarex.Engine.UI.Flash.Display.MovieClip clip)
        {
        }

        public void Change(object textInfo)
        {
        }
    }
}
