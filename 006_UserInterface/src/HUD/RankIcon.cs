/*
 * Shows a rank icon that picks a frame by number and tints its images, with a pulse that can be
 * stopped and a star, each with a visibility flag.
 */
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

        public RankIcon.PulseData pulse { get; set; }

        public RankIcon.StarData star { get; set; }

        public class PulseData
        {
            public void stop()
            {
            }

            public bool visible { get; set; }
        }

        public class StarData
        {
            public bool visible { get; set; }
        }
    }
}
