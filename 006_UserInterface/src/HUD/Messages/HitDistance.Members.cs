namespace UserInterface.HUD.Messages
{
    partial class HitDistance
    {
        public void SetLastRecord(object longestBAAD_CurrMatch)
        {
        }

        /// <summary>Shows the hit's distance.</summary>
        public void Show(int distance)
        {
            Distance = distance;
            Show(false);
        }

        public void SetTargetScore(int targetScore)
        {
        }

        /// <summary>The part over the HUD SWF's clip of it (the clip is shown inside).</summary>
        public HitDistance(Ixtarex.Engine.UI.Flash.Display.MovieClip clip) : this()
        {
            if (clip != null)
                AddChild(clip);
        }
    }
}
