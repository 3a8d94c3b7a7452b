namespace UserInterface.HUD.Batting
{
    partial class HitReplay
    {
        public void Attack(HitReplayData replayData)
        {
        }

        public void SetVisibility(bool value0)
        {
        }

        public void SubstituteStealButton()
        {
        }
    }
}
