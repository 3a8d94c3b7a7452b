/*
 * Offers show, hide and ForceHide calls for the pitcher transition stats, a value refresh and
 * SetOpponentData from a BBRPlayerProfileData; ShowIt takes the profile signal, and
 * hasDefaultParams is a flag.
 */
using Game;

namespace UserInterface.HUD.Stats
{
    partial class PitcherTransitionStats
    {
        public void ExecuteHide()
        {
        }

        public void ExecuteShow()
        {
        }

        public void ForceHide()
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

        public void ShowIt(object sig_pitcherTransition_profile)
        {
        }

        public bool hasDefaultParams { get; set; }
    }
}
