/*
 * Drives the animated avatar badge on the results screen. AvatarAnimation sets the glow, the rank
 * circle and the icon frames from a match result, and raises Hidden when its hide sequence ends.
 * Avatar holds three icon variants that stay still until a frame label moves them.
 */
using Ixtarex.Aspects;
using SharedComponents.Localization;
using SharedComponents.UserInterface.Text;
using Ixtarex.Casper.Text;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Results
{
    public class AvatarAnimation : MovieClip, IFastAccess
    {
        public Avatar avatar;
        public MovieClip glow;
        public MovieClip circle;

        public bool IsCurrentPlayer
        {
            get;
            private set;
        }

        public event System.Action Hidden;

        public AvatarAnimation()
        {
            Stop();
            // Frame scripts run when the timeline reaches each label. The show label parks the
            // avatar on its first frame, and only the hologram label lets it play.
            AddFrameScript("show", (movie) => avatar.GotoAndStop("anim_start"));
            AddFrameScript("hide_end", (movie) =>
            {
                movie.Stop();
                Hidden?.Invoke();
            });
            AddFrameScript("show_end", (movie) => movie.Stop());
            AddFrameScript("show_hologram", (movie) => avatar.GotoAndPlay("anim_start"));
        }

        public void SetData(BridgeTypes.MatchResult matchResult, bool isCurrentPlayer)
        {
            IsCurrentPlayer = isCurrentPlayer;

            glow.GotoAndStop(isCurrentPlayer ? "normal" : "hidden");
            circle.GotoAndStop(matchResult.rank == 1 ? "winner" : "normal");

            // All three variants jump to the same icon label, so whichever one the timeline
            // reveals shows the same picture.
            avatar.avatar.GotoAndStop(matchResult.icon);
            avatar.greenAvatar.GotoAndStop(matchResult.icon);
            avatar.purpleAvatar.GotoAndStop(matchResult.icon);
        }
    }

    public class Avatar : MovieClip, IFastAccess
    {
        public MovieClip avatar;
        public MovieClip greenAvatar;
        public MovieClip purpleAvatar;

        public Avatar()
        {
            Stop();
            AddFrameScript("anim_end", (movie) => movie.Stop());

            avatar.Stop();
            greenAvatar.Stop();
            purpleAvatar.Stop();
        }
    }
}
