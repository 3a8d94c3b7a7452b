namespace UserInterface.HUD
{
    public class RankIcon
    {
        public void TintImages(object value0)
        {
        }

        public void gotoAndStop(int x)
        {
        }

        public object pulse { get; set; }

        public object star { get; set; }
    }
}
