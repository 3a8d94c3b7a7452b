namespace UserInterface.Menus.BallisticBashRoyal
{
    partial class RoundResult
    {
        public void Hide()
        {
        }

        public void Show(bool value0)
        {
        }
    }
}
