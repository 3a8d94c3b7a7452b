namespace UserInterface.Menus.Quest
{
    public class CurrentMonthlyQuests
    {
        public static UserInterface.Menus.Quest.CurrentMonthlyQuests Instance { get; set; }

        public bool arAvailable { get; set; }

        public object areRewardsReadyToClaimAR { get; set; }

        public int maxProgress { get; set; }

        public object pointsForCards { get; set; }

        public int progress { get; set; }

        public System.Collections.Generic.List<string> rewardNames { get; set; }
    }
}
