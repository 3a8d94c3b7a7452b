namespace DB
{
    public static class Career
    {
        /// <summary>How far the career's tiers are unlocked (CUT: only the first).</summary>
        public enum TierUnlockedEnum
        {
            CUT,
        }
    }
}
