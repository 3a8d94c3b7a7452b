namespace Game
{
    /// <summary>The names the goals panel reads a milestone by: the threshold and whether it is reached.</summary>
    public partial class MilestoneData
    {
        public int minMilestoneRequired => value;

        public bool isPassed => isReached;
    }
}
