/*
 * Icon clip for rewards, used by goal rows, the monthly bar and reward cards. setIcon stops the
 * clip on frame 1.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Quest
{
    public class RewardIcon : MovieClip
    {
        private static string GOAL_POINT;

        private static string STAR_POINT;

        private static string TRAINIG_POINT;

        public RewardIcon()
        {
        }

        [FastAccess(Name = "rangSetRewardIconvalue", Level = -1)]
        public void setIcon(string value)
        {
            gotoAndStop(1);
        }
    }
}
