using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.HUD.Stats
{
    public static class TransitionProfileAvatar
    {
        /// <summary>Shows the clip as the profile's avatar, in place of the one there.</summary>
        public static void SwapAvatar(this TransitionProfile profile, MovieClip clip)
        {
            if (profile.avatar == null)
                return;
            profile.avatar.RemoveAllChildren();
            profile.avatar.AddChild(clip);
        }
    }

    partial class PitcherTransitionProfile
    {
        /// <summary>The part over the HUD SWF's clip of it (the clip is shown inside).</summary>
        public PitcherTransitionProfile(MovieClip clip) : this()
        {
            if (clip != null)
                AddChild(clip);
        }
    }

    partial class BatterTransitionProfile
    {
        /// <summary>The part over the HUD SWF's clip of it (the clip is shown inside).</summary>
        public BatterTransitionProfile(MovieClip clip) : this()
        {
            if (clip != null)
                AddChild(clip);
        }
    }

    partial class PitcherTransitionStats
    {
        /// <summary>The part over the HUD SWF's clip of it (the clip is shown inside).</summary>
        public PitcherTransitionStats(MovieClip clip) : this()
        {
            if (clip != null)
                AddChild(clip);
        }
    }

    partial class BatterTransitionStats
    {
        /// <summary>The part over the HUD SWF's clip of it (the clip is shown inside).</summary>
        public BatterTransitionStats(MovieClip clip) : this()
        {
            if (clip != null)
                AddChild(clip);
        }
    }
}
