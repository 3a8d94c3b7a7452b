/*
 * Keeps monthly quest state in one eagerly created static Instance: progress against maxProgress,
 * the arAvailable flag, and two arrays of length 3 (indexes 0 to 2) that start all false and all
 * 0. rewardNames starts null.
 */
namespace UserInterface.Menus.Quest
{
    public class CurrentMonthlyQuests
    {
        public static UserInterface.Menus.Quest.CurrentMonthlyQuests Instance { get; set; } = new CurrentMonthlyQuests();

        public bool arAvailable { get; set; }

        public bool[] areRewardsReadyToClaimAR { get; set; } = new bool[3];

        public int maxProgress { get; set; }

        public int[] pointsForCards { get; set; } = new int[3];

        public int progress { get; set; }

        public System.Collections.Generic.List<string> rewardNames { get; set; }
    }
}
