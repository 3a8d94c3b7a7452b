namespace UserInterface.HUD.Messages
{
    partial class HitAnalysis
    {
        public void ShowDistance(int distance)
        {
        }

        public void UpdateRecord(int distance)
        {
        }
    }
}
