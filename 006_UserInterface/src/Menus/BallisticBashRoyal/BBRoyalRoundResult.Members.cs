namespace UserInterface.Menus.BallisticBashRoyal
{
    partial class BBRoyalRoundResult
    {
        public void AddCloseButtonListener(object value0)
        {
        }

        public void SetScreenFadeIn(int value0, bool value1)
        {
        }

        public object OnTabUpdate { get; set; }
    }
}
