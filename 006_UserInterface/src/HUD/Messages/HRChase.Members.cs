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
    }
}
