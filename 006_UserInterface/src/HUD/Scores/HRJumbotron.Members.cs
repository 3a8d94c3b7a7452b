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

        public object highScore { get; set; }
    }
}
