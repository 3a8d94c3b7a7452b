// Stand-in: the frames of a clip's timeline as ActionScript lists them (frames[i], 0-based), each with
// the actions that run when the clip reaches it (after its one frame script: AddFrameScript, gotoAndPlay's onEnd).
using System.Collections.Generic;

namespace Ixtarex.Engine.UI.Flash.Display
{
    public delegate void FrameScript(MovieClip mc);

    public partial class MovieClip
    {
        public sealed class Frame
        {
            public List<FrameScript> actions { get; } = new List<FrameScript>();
            internal System.Action<MovieClip> Script;
        }

        public sealed class FrameList
        {
            internal readonly Dictionary<int, Frame> Frames = new Dictionary<int, Frame>();

            public Frame this[int index]
            {
                get
                {
                    if (!Frames.TryGetValue(index, out var frame))
                        Frames[index] = frame = new Frame();
                    return frame;
                }
            }
        }

        private FrameList _frames;

        public FrameList frames
        {
            get { return _frames ?? (_frames = new FrameList()); }
        }

        private void RunFrameActions()
        {
            if (_frames != null && _frames.Frames.TryGetValue(CurrentFrame, out var frame))
                foreach (FrameScript action in frame.actions.ToArray())
                    action(this);
        }
    }
}
