/*
 * Offers show and hide calls for the pitcher transition profile, a ForceHide, and
 * SwapAvatarFromGlobal for the pitching avatar.
 */
namespace UserInterface.HUD.Stats
{
    partial class PitcherTransitionProfile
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

        public void ShowIt()
        {
        }

        public void SwapAvatarFromGlobal(object pitchingTransAvatar)
        {
        }
    }
}
