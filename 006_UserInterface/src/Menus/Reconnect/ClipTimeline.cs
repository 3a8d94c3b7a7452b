using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Reconnect
{
    /// <summary>
    /// A reconnect clip seen through its timeline (the countdown's MovieClip.timeline): stop it, show a labelled frame,
    /// or show the frame at a time given as a share of the timeline in percent (0 the first frame, 100 the last).
    /// </summary>
    public class ClipTimeline
    {
        private readonly MovieClip clip;

        public ClipTimeline(MovieClip clip)
        {
            this.clip = clip;
        }

        public ClipTimeline timeline
        {
            get { return this; }
        }

        public void stop()
        {
            clip.Stop();
        }

        public void gotoAndStop(object label)
        {
            clip.GotoAndStop(label?.ToString());
        }

        public void gotoTime(float percent)
        {
            clip.GotoAndStop((int)(percent / 100f * (clip.TotalFrames - 1)));
        }
    }
}
