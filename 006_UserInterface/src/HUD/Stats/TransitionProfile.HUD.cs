using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.HUD.Stats
{
    partial class PitcherTransitionProfile
    {
        /// <summary>The part over the HUD SWF's clip of it (the clip is shown inside).</summary>
        public PitcherTransitionProfile(MovieClip clip) : this()
        {
            if (clip != null)
                AddChild(clip);
        }

        /// <summary>Shows the clip as the profile's avatar, in place of the one there.</summary>
        public void SwapAvatar(MovieClip clip)
        {
            if (avatar == null)
                return;
            while (avatar.numChildren > 0)
                avatar.RemoveChildAt(0);
            avatar.AddChild(clip);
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

        /// <summary>Shows the clip as the profile's avatar, in place of the one there.</summary>
        public void SwapAvatar(MovieClip clip)
        {
            if (avatar == null)
                return;
            while (avatar.numChildren > 0)
                avatar.RemoveChildAt(0);
            avatar.AddChild(clip);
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
