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
    }
}
