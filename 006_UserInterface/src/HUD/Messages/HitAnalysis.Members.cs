namespace UserInterface.HUD.Messages
{
    partial class HitAnalysis
    {
        /// <summary>Plays the analysis of a hit (its section and the swing's style).</summary>
        public void Play(int hitSection, int swingStyle)
        {
            Show(false);
        }

        public void ShowDistance(int distance)
        {
        }

        public void UpdateRecord(int distance)
        {
        }

        /// <summary>The part over the HUD SWF's clip of it (the clip is shown inside).</summary>
        public HitAnalysis(Ixtarex.Engine.UI.Flash.Display.MovieClip clip) : this()
        {
            if (clip != null)
                AddChild(clip);
        }
    }
}
