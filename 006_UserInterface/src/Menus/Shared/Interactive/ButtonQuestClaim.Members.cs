namespace UserInterface.Menus.Shared.Interactive
{
    partial class ButtonQuestClaim
    {
        public void ItemClaim()
        {
        }

        public void ItemNoClaim()
        {
        }

        public void ShowSlash(object isClaimed)
        {
        }

        public object GoalID { get; set; }

        public ButtonQuestClaim.ButtonClaimedData buttonClaimed { get; set; }

        public ButtonQuestClaim.LayoutData layout { get; set; }

        public class ButtonClaimedData
        {
            public bool visible { get; set; }
        }

        public class LayoutData
        {
            public void forceRefreshLayout()
            {
            }
        }
    }
}
