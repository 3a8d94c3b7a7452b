namespace Game
{
    /// <summary>The setup's id and whether the player has claimed it, as the goal manager marks it.</summary>
    public partial class MonthlyRewardsSetup
    {
        public int ID;

        public bool IsClaimed { get; private set; }

        public void MarkAsClaimed()
        {
            IsClaimed = true;
        }
    }
}
