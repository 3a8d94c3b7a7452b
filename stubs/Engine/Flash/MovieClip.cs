// Stand-in: the engine's Flash movie clip (flash.display.MovieClip), the base of the SWF symbol classes.
// The SWF files are missing art: a symbol class, when created, gets blank placeholder children (see
// MovieClip.Symbol.cs), and one frame with no labels, so GotoAnd* only keep the frame asked for.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixtarex.Engine.UI.Flash.Display
{
    /// <summary>A named frame of a clip's timeline.</summary>
    public partial class FrameLabel
    {
        public string name;
        public int frame;

        public FrameLabel(string name, int frame)
        {
            this.name = name;
            this.frame = frame;
        }
    }

    /// <summary>The labels of a clip by name; a missing label gives null.</summary>
    public partial class FrameLabelCollection
    {
        private readonly List<FrameLabel> _labels;

        internal FrameLabelCollection(List<FrameLabel> labels)
        {
            _labels = labels;
        }

        public FrameLabel this[string name]
        {
            get { return _labels.FirstOrDefault(l => l.name == name); }
        }

        public int Count
        {
            get { return _labels.Count; }
        }
    }

    public partial class MovieClip : Sprite
    {
        private readonly List<FrameLabel> _labels = new List<FrameLabel>();

        public MovieClip()
        {
            BindSymbol();
        }

        /// <summary>The frame shown, from 0.</summary>
        public int CurrentFrame { get; set; }

        public int TotalFrames
        {
            get { return _labels.Count == 0 ? 1 : _labels.Max(l => l.frame) + 1; }
        }

        public bool IsPlaying { get; private set; }

        public FrameLabel[] CurrentLabels
        {
            get { return _labels.ToArray(); }
        }

        public FrameLabelCollection FrameLabels
        {
            get { return new FrameLabelCollection(_labels); }
        }

        /// <summary>The frame of label, or -1.</summary>
        public int GetFrameIndex(string label)
        {
            return FrameLabels[label]?.frame ?? -1;
        }

        public void GotoAndStop(int frame)
        {
            GoTo(frame);
            IsPlaying = false;
        }

        public void GotoAndStop(string label)
        {
            GotoAndStop(GetFrameIndex(label));
        }

        public void GotoAndPlay(int frame)
        {
            GoTo(frame);
            IsPlaying = true;
        }

        public void GotoAndPlay(string label)
        {
            GotoAndPlay(GetFrameIndex(label));
        }

        public void Play()
        {
            IsPlaying = true;
        }

        /// <summary>Which way play runs: to the next labelled frame (event) or back to the previous one.</summary>
        public enum PLAY_DIRECTION
        {
            nextEvent,
            prevEvent,
        }

        /// <summary>Plays to the next (or back to the previous) labelled frame and stops there when stopAtEvent;
        /// without a label that way, to the last (or first) frame.</summary>
        public void play(PLAY_DIRECTION direction, bool stopAtEvent)
        {
            int target = direction == PLAY_DIRECTION.nextEvent
                ? _labels.Where(l => l.frame > CurrentFrame).Select(l => l.frame).DefaultIfEmpty(TotalFrames - 1).Min()
                : _labels.Where(l => l.frame < CurrentFrame).Select(l => l.frame).DefaultIfEmpty(0).Max();
            GoTo(target);
            IsPlaying = !stopAtEvent;
        }

        /// <summary>Plays the clip's button animation (its frames from where it is).</summary>
        public void PlayButtonEvents()
        {
            Play();
        }

        /// <summary>The child clip at index.</summary>
        public MovieClip ChildAt(int index)
        {
            return GetChildAt(index) as MovieClip;
        }

        public void Stop()
        {
            IsPlaying = false;
        }

        /// <summary>A handler run when the clip reaches the frame label (its name is the label's).</summary>
        public void AddEventHandler(string label, string name, EventHandler handler)
        {
            AddFrameScript(label, clip => handler(clip, EventArgs.Empty));
        }

        /// <summary>Runs script each time the clip reaches the frame of label.</summary>
        public void AddFrameScript(string label, Action<MovieClip> script)
        {
            int frame = GetFrameIndex(label);
            if (frame >= 0)
                frames[frame].Script = script;
        }

        public void RemoveFrameScript(int frame)
        {
            if (_frames != null && _frames.Frames.TryGetValue(frame, out var at))
                at.Script = null;
        }

        private void GoTo(int frame)
        {
            if (frame < 0)
                return;
            CurrentFrame = System.Math.Min(frame, TotalFrames - 1);
            _frames?.Frames.GetValueOrDefault(CurrentFrame)?.Script?.Invoke(this);
            RunFrameActions();
        }

        /// <summary>The path and name of a picture the engine shows in the clip from outside the SWF (kept; not loaded).</summary>
        public string externalImagePath { get; set; }
        public string externalImageName { get; set; }

        /// <summary>A point of the engine's scene read as a point of the Flash stage (the same coordinates).</summary>
        public static Geom.Point Reinterpret(Geom.Point point)
        {
            return point;
        }

        /// <summary>Sets the text of the clip's text fields (its direct children).</summary>
        public void SetText(string text)
        {
            foreach (DisplayObject child in Children)
                (child as global::Ixtarex.Engine.UI.Flash.Text.Textfield)?.SetText(text);
        }

        /// <summary>Sets the text colour (0xRRGGBB) of the clip's text fields (its direct children).</summary>
        public void SetColor(uint color)
        {
            foreach (DisplayObject child in Children)
            {
                if (child is global::Ixtarex.Engine.UI.Flash.Text.Textfield field)
                    field.TextColor = color;
            }
        }

        /// <summary>The clip's nine-slice grid: the middle part that stretches when the clip is resized (kept).</summary>
        public global::Ixtarex.Engine.Rect Scale9Grid { get; set; }
    }
}

namespace Ixtarex.Engine.UI.Flash.Display
{
    /// <summary>The clip calls on a display object typed as such (a mask, a child): they reach it when it is a clip.</summary>
    public static class DisplayObjectClipCalls
    {
        public static void gotoAndStop(this DisplayObject o, int frame) { (o as MovieClip)?.GotoAndStop(frame); }
        public static void play(this DisplayObject o, MovieClip.PLAY_DIRECTION direction, bool stopAtEvent) { (o as MovieClip)?.play(direction, stopAtEvent); }
        public static void PlayButtonEvents(this DisplayObject o) { (o as MovieClip)?.PlayButtonEvents(); }
    }
}
