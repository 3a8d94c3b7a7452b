using System;
using System.Diagnostics;
using Ixtarex.Engine.UI.Flash.Display;

namespace Ixtarex.Casper.Interaction
{

    /// <summary>
    /// Clip Based Button which navigages between different states of button based on frame labels.
    /// </summary>
    public class ClipButton : Button
    {
        private readonly uint _frameRate;
        private readonly Timer _timer;
        private readonly Stopwatch _stopWatch;

        private int _startFrame;
        private int _endFrame;
        private int _loopIndex;
        private uint _duration;
        private uint _start;

        private uint _customDuration;
        private uint _customStart;

        /// <summary>
        /// Event raise when frame change is finished.
        /// </summary>
        public event EventHandler StateAnimationEnd;
        /// <summary>
        /// Event triggered when frame change has started.
        /// </summary>
        public event EventHandler StateAnimationStart;

        /// <summary>
        /// Constructor for Clip Button.
        /// </summary>
        /// <param name="frameRate"></param>
        public ClipButton(uint frameRate = 60)
        {
            _frameRate = frameRate;
            // The frame rate is passed as the initial interval; it is replaced before each
            // animation starts.
            _timer = new Timer((long)frameRate);
            _stopWatch = new Stopwatch();
            ClipsContainer = GetChildByName("background") as MovieClip ?? this;
        }

        /// <summary>
        /// State of the Movie Clip
        /// </summary>
        public override string State 
        {
            set
            {
                // The transition label is built from the old and new state names, so State must be
                // read before base.State is set.
                string animatedState = State + "_" + value; 
                base.State = value;

                // when state set up then go For Animation from On_nomal to On_Over
                int labelindex = IndexOf(animatedState);

                // If there is no transition label, the plain state label is used.
                if (labelindex < 0)
                {
                    animatedState = value;
                    labelindex = IndexOf(value);
                }

                // A _loop label makes the animation repeat; otherwise a _end label marks its final
                // frame.
                _loopIndex = IndexOf(animatedState + "_loop");
                int finalIndex = _loopIndex > -1 ? _loopIndex : IndexOf(animatedState + "_end");
                // A missing start label falls back to frame 0.
                _startFrame = labelindex > -1 ? ClipsContainer.CurrentLabels[labelindex].frame : 0;
                _endFrame = finalIndex > -1 ? ClipsContainer.CurrentLabels[finalIndex].frame : _startFrame;

                // Without a later end frame, no animation plays and the clip jumps straight to the
                // start frame.
                if (_startFrame < _endFrame)
                {
                    // The custom values are read here; they are only nonzero during a SetState
                    // call.
                    _start = _customStart;
                    if (_customDuration > 0)
                    {
                        _duration = _customDuration;
                        // Interval in milliseconds per frame; integer division truncates, so 100
                        // ms over 3 frames gives 33 ms.
                        _timer.Interval = _duration / (uint)(_endFrame - _startFrame);
                    }
                    else
                    {
                        _timer.Interval = (long)(1000u/ _frameRate);
                        // At 60 fps, 30 frames take 500 ms.
                        _duration = (uint)((1000 * (_endFrame - _startFrame)) / _frameRate);
                    }
					_timer.Restart();
					_stopWatch.Restart();

					StateAnimationStart?.Invoke(this, EventArgs.Empty);
				}
                else
                {
					_timer.Stop();
					_stopWatch.Stop();
                    ClipsContainer.GotoAndStop(_startFrame);
                }
            }
        }

        /// <summary>
        /// Sets state with the specified duration and start frame.
        /// </summary>
        /// <param name="value">State name</param>
        /// <param name="duration">Animation duration</param>
        /// <param name="start">start Frame</param>
        public void SetState(string value, uint duration = 0, uint start = 0)
        {
            _customDuration = duration;
            _customStart = start;

            State = value;

            // Cleared afterwards so later plain State changes use the frame-rate timing.
            _customDuration = 0;
            _customStart = 0;
        }


        /// <summary>
        /// Byes Default this is the ClipButton itself.
        /// We may Specify a container to which the clip Button will refer.
        /// </summary>
        protected MovieClip ClipsContainer { get; set; }

        protected override void OnAddedToStage(object sender, EventArgs e)
        {
            base.OnAddedToStage(sender, e);
            // Frames advance only while on stage; the timer may keep running but has no handler
            // while off stage.
            _timer.Tick += Update;
        }

        protected override void OnRemovedFromStage(object sender, EventArgs e)
        {
            base.OnRemovedFromStage(sender, e);
            _timer.Tick -= Update;
        }

        private void Update(object sender, EventArgs e)
        {
            // Elapsed time plus the start offset, capped at the duration so the final frame is
            // shown exactly.
            uint time = Math.Min(_duration, (uint)_stopWatch.ElapsedMilliseconds + _start);
            // Linear mapping: at 250 ms of a 500 ms animation over frames 10 to 30, frame 20 is
            // shown.
            ClipsContainer.GotoAndStop(_startFrame + (int)(time * (_endFrame - _startFrame) / _duration));

            // if elapsed time is Greater Than the Movie Plying duration....
            if (time == _duration)
            {
                // Simply restart the stopwatch If it is a looping animation.
                if (_loopIndex > -1)
                {
                    // A looping animation starts over from time zero, which ignores the custom
                    // start offset.
                    _stopWatch.Restart();
                }
                // Wait for an external event to get it back in loop...
                // else it stop the Timer and the Stopwatch as this one is not an In loop Animation.. hence needs to be Stopped.
                else
                {
                    _stopWatch.Stop();
                    _timer.Stop();
                    StateAnimationEnd?.Invoke(this, EventArgs.Empty);							
                }
            }
        }

              
        private int IndexOf(string label)
        {
            if (ClipsContainer == null)
            {
                return -1;
            }

            // Matches labels by exact, case-sensitive name and returns the first match.
            for (int i = 0; i < ClipsContainer.CurrentLabels.Length; i++)
            {
                if (ClipsContainer.CurrentLabels[i].name == label)
                {
                    return i;
                }
            }

            return -1;
        }
    }
}
