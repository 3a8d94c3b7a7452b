namespace UserInterface.HUD.Scores
{
    partial class HRJumbotron
    {
        public void Hide()
        {
        }

        public void OnPitch()
        {
        }

        public void SetTargetScore(int targetScore)
        {
        }

        public void UpdateStats()
        {
        }

        public int highScore { get; set; }

        public HRJumbotron()
        {
        }

        /// <summary>The part over the HUD SWF's clip of it (the clip is shown inside).</summary>
        public HRJumbotron(Ixtarex.Engine.UI.Flash.Display.MovieClip clip) : this()
        {
            if (clip != null)
                AddChild(clip);
        }
    }
}
