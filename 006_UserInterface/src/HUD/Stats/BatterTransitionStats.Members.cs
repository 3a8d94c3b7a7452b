/*
 * Offers show and hide calls for the batter transition stats, a value refresh, and SetOpponentData
 * taking a BBRPlayerProfileData; ShowIt takes the stats signal.
 */
using Game;

namespace UserInterface.HUD.Stats
{
    partial class BatterTransitionStats
    {
        public void ExecuteHide()
        {
        }

        public void ExecuteShow()
        {
        }

        public void HideIt()
        {
        }

        public void SetOpponentData(BBRPlayerProfileData data)
        {
        }

        public void SetValues()
        {
        }

        public void ShowIt(object sig_batterTransition_stats)
        {
        }
    }
}
