namespace DB
{
    public partial class Goal
    {
        /// <summary>Where a goal stands for the quest screens: under way (ACTIVE), its target reached and the
        /// reward not claimed (FINISHED; COMPLETED for an unclaimed entry the goal service lists), or claimed.</summary>
        public enum State
        {
            ACTIVE,
            COMPLETED,
            FINISHED,
            CLAIMED,
        }
    }
}
