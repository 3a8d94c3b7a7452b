namespace UserInterface.HUD.HomeRun
{
    partial class FinalScore
    {
        public void Close(bool value0)
        {
        }

        public void Hide()
        {
        }
    }
}
