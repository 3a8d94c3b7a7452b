/*
 * Offers show and hide calls for the batter transition profile, each in Execute and It forms, and
 * SwapAvatarFromGlobal for the batting avatar.
 */
namespace UserInterface.HUD.Stats
{
    partial class BatterTransitionProfile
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

        public void ShowIt()
        {
        }

        public void SwapAvatarFromGlobal(object battingTransAvatar)
        {
        }
    }
}
