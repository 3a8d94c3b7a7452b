/*
 * Adds SetAutoSizeAndLayout and an IsVisible flag, false until set, to the partial container.
 */
namespace UserInterface.HUD.Batting
{
    partial class BattingAthleteStatsContainer
    {
        public void SetAutoSizeAndLayout()
        {
        }

        public bool IsVisible { get; set; }
    }
}
