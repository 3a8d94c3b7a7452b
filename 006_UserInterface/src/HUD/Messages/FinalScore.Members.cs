namespace UserInterface.HUD.HomeRun
{
    partial class FinalScore
    {
        public void Close(bool value0)
        {
        }

        public void Hide()
        {
        }

        /// <summary>The part over the HUD SWF's clip of it (the clip is shown inside).</summary>
        public FinalScore(Ixtarex.Engine.UI.Flash.Display.MovieClip clip) : this()
        {
            if (clip != null)
                AddChild(clip);
        }

        /// <summary>Lays the part out again for the stage's size.</summary>
        public void Resize()
        {
        }
    }
}
