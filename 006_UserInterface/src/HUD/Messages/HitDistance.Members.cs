namespace UserInterface.HUD.Messages
{
    partial class HitDistance
    {
        public void SetLastRecord(object longestBAAD_CurrMatch)
        {
        }

        public void SetTargetScore(int targetScore)
        {
        }
    }
}
