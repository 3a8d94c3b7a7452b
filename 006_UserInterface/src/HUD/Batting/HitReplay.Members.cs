namespace UserInterface.HUD.Batting
{
    partial class HitReplay
    {
        /// <summary>Shows the replay of a hit: its bat and ball positions, then the panel.</summary>
        public void Attack(HitReplayData replayData)
        {
            SetData(replayData);
            Show();
        }

        public void SetVisibility(bool value0)
        {
            visible = value0;
        }

        public void SubstituteStealButton()
        {
        }

        public HitReplay()
        {
        }

        /// <summary>The part over the HUD SWF's clip of it (the clip is shown inside).</summary>
        public HitReplay(Ixtarex.Engine.UI.Flash.Display.MovieClip message, Ixtarex.Engine.UI.Flash.Display.MovieClip replay, Ixtarex.Engine.UI.Flash.Display.MovieClip stealingIndicator) : this()
        {
            foreach (var clip in new[] { message, replay, stealingIndicator })
            {
                if (clip != null)
                    AddChild(clip);
            }
        }

        /// <summary>Lays the part out again for the stage's size.</summary>
        public void Resize()
        {
        }
    }
}
