/*
 * SetStarMc, null until assigned, offers highlightStars taking an integer star point.
 */
namespace UserInterface.Menus.Shared.Goals
{
    partial class GoalsStar
    {
        public GoalsStar.SetStarMcData SetStarMc { get; set; }

        public class SetStarMcData
        {
            public void highlightStars(int starPoint)
            {
            }
        }
    }
}
