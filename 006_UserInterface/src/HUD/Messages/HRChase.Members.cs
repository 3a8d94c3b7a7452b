namespace UserInterface.HUD.HomeRun
{
    partial class HRChase
    {
        public void HandleScreenTouch()
        {
        }

        public void Hide(bool value0)
        {
        }

        public void Initialize()
        {
        }

        public void SetLastPitch()
        {
        }

        public void UpdateChaseStats()
        {
        }

        public int interactiveTime { get; set; }

        public int totalTime { get; set; }

        /// <summary>The part over the HUD SWF's clip of it (the clip is shown inside).</summary>
        public HRChase(Ixtarex.Engine.UI.Flash.Display.MovieClip clip) : this()
        {
            if (clip != null)
                AddChild(clip);
        }
    }
}
