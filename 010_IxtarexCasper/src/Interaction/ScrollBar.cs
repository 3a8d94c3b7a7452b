using System;
using Ixtarex.Casper.Display;
using Ixtarex.Engine.Math;
using Ixtarex.Engine.UI;
using Ixtarex.Engine.UI.Animation;
using Ixtarex.Engine.UI.Flash.Display;

namespace Ixtarex.Casper.Interaction
{
    /// <summary>
    /// A scroll bar that a user can drag to scroll to a certain value.
    /// </summary>
    public class ScrollBar : ProgressBar
    {
        public event ScrollBarEventHandler Updated;
        public event ScrollBarEventHandler Completed;
        public event ScrollBarEventHandler Started;

        /// <summary>
        /// One ticker is shared by every scroll bar, and each bar adds or removes its own Update
        /// listener.
        /// </summary>
        private static readonly Ticker ticker;

        private readonly InteractiveObject _knob;
        private float _maxWidth;
        private float _maxHeight;

        private int _touchId;
        private bool _listenForRelease;
        private float _knobWidth;
        private float _knobHeight;
        private float _hitPoint;
        private float _resistanceFactor;
        private Range _range;
        private bool _needsUpdate;

        /// <summary>
        /// This sets the knob width and height on the virtual space
        /// if the graphics scaling is turned off where the graphics
        /// were sized other than expected.
        /// For example, if the grpahics scaling is off,
        /// a knob of size (100, 15) will still scale up
        /// which may not be desired.
        /// In such a case, the virtual values of the size should
        /// be specified so that it resizes to the expected size
        /// and so that ProgressBars that are based onthis one can
        /// render the knob more accurately.
        /// </summary>
        /// <param name="width">The scaled width the knob should have.</param>
        /// <param name="height">The scaled height the knob should have.</param>
        public void SetKnobVirtualSize(float width, float height)
        {
            _knobWidth = width;
            _knobHeight = height;
        }

        /// <summary>
        /// The destination value that the <see cref="ProgressBar.Value" />
        /// should reach; as long as the bar is being altered.
        /// </summary>
        public float DestinationValue { get; private set; }

        /// <summary>
        /// Whether the scroll bar is being pressed down.
        /// </summary>
        public bool Pressed { get; private set; }

        /// <summary>
        /// How much resistance there shall be when the bar
        /// is being slid by the user; 0 is normal, -1 means
        /// there is nonexistent.
        /// </summary>
        public float Resistance
        {
            // The factor is 1 - value, capped at 1. Resistance 0 gives 1, 0.5 gives 0.5, and -1
            // would give 2, which is capped to 1. With 0.5, a drag to -0.2 becomes -0.1.
            set => _resistanceFactor = MathUtil.Clamp(float.NegativeInfinity, 1, 1 - value);
        }

        /// <summary>
        /// Whether the scroll bar is enabled.
        /// Disabling will prevent mouse drag handling.
        /// </summary>
        public virtual bool Enabled
        {
            set
            {
                if (value == TouchEnabled)
                    return;

                TouchEnabled = value;
                if (!TouchEnabled)
                {
                    // Disabling in the middle of a drag drops the press state.
                    _listenForRelease = false;
                    Pressed = false;
                }
            }
        }

        /// <summary>
        /// The allowed values that the scroll bar can set.
        /// Default is Value 0 until 1 and no snap points.
        /// </summary>
        public Range AllowedRange
        {
            get => _range;
            set
            {
                _range = value;
                NeedsUpdate = true;
                // Marks the bar for ticking and raises Started if it was idle.
                UpdateQueued();
            }
        }

        protected override void Refresh()
        {
            if (_knob == null)
                return;

            // Move the knob...
            if (Vertical)
            {
                // The travel is zero or less before the bar is on stage or when the knob is at
                // least as long as the bar. The knob is left where it is.
                if (_maxHeight <= 0)
                    return;

                // The knob's position is Value times the travel. With a travel of 185, Value 0.5
                // puts it at 92.5.
                _knob.Y = Value * _maxHeight;
            }
            else
            {
                if (_maxWidth <= 0)
                    return;

                _knob.X = Value * _maxWidth;
            }
        }

        protected override void OnAddedToStage(object sender, EventArgs e)
        {
            base.OnAddedToStage(sender, e);

            // The travel is the bar length minus the knob length, so the knob's far edge meets the
            // bar's end at Value 1. For example, 200 - 15 = 185. It is computed only here, so
            // SetKnobVirtualSize must be called before the bar is added to the stage.
            _maxWidth = Width - (Vertical ? 0 : _knobWidth);
            _maxHeight = Height - (Vertical ? _knobHeight : 0);
        }

        protected override void OnRemovedFromStage(object sender, EventArgs e)
        {
            base.OnRemovedFromStage(sender, e);

            // Keeps the shared ticker from updating a bar that is not shown.
            ticker.RemoveListener(Update);
        }

        private bool NeedsUpdate
        {
            set
            {
                if (value)
                {
                    // The listener is added every time this is set to true. Started fires only
                    // when the bar goes from idle to updating.
                    ticker.AddListener(Update);
                    if (!_needsUpdate)
                    {
                        Started?.Invoke(this);
                    }
                }
                else
                {
                    ticker.RemoveListener(Update);
                }

                _needsUpdate = value;
            }
        }

        private void OnDown(object sender, TouchEventArgs e)
        {
            Pressed = true;
            _listenForRelease = true;

            _touchId = e.TouchPointID;
            // The offset of the touch from the knob's origin, in virtual pixels. It keeps the knob
            // from jumping to the touch point.
            _hitPoint = Vertical ? ((e.TouchY * VirtualScreenSize.Height) - _knob.Y) : ((e.TouchX * VirtualScreenSize.Width) - _knob.X);
            NeedsUpdate = true;
            UpdateQueued();
        }

        private void SetVerticalDestination(float y)
        {
            // The distance dragged past the grab point, as a fraction of the travel. For example,
            // (50 - 13) / 185 = 0.2.
            var value = (y - _hitPoint) / _maxHeight;
            if (AllowedRange == null)
            {
                // Overshoot past either end is scaled by the resistance factor. With factor 0.5, a
                // value of 1.2 becomes 1.1.
                if (value < 0)
                {
                    value *= _resistanceFactor;
                }
                else if (value > 1)
                {
                    value = 1 + ((value - 1) * _resistanceFactor);
                }
            }
            else
            {
                if (value < 0)
                {
                    value *= _resistanceFactor;
                }
                else if (value > 1)
                {
                    value = 1 - ((value - 1) * _resistanceFactor);
                }
            }
            // HACK: Make sure it was not translated to 1 by resistance.
            if (value > 1 && value - _resistanceFactor <= 1)
            {
                value = 1;
            }

            DestinationValue = value;
        }
        
        private void SetHorizontalDestination(float x)
        {
            var value = (x - _hitPoint) / _maxWidth;
            if (AllowedRange == null)
            {
                if (value < 0)
                {
                    value *= _resistanceFactor;
                }
                else if (value > 1)
                {
                    value = 1 + ((value - 1) * _resistanceFactor);
                }
            }
            else
            {
                if (value < 0)
                {
                    value *= _resistanceFactor;
                }
                else if (value > 1)
                {
                    value = 1 - ((value - 1) * _resistanceFactor);
                }
            }
            // HACK: Make sure it was not translated to 1 by resistance.
            if (value > 1 && value - _resistanceFactor <= 1)
            {
                value = 1;
            }

            DestinationValue = value;
        }

        private void OnMove(object sender, TouchEventArgs e)
        {
            if (_touchId != e.TouchPointID)
                return;

            if (Vertical)
            {
                SetVerticalDestination(e.TouchY * VirtualScreenSize.Height);
            }
            else
            {
                SetHorizontalDestination(e.TouchX * VirtualScreenSize.Width);
            }

            if (!_needsUpdate)
            {
                NeedsUpdate = true;
            }
        }

        private void OnRelease(object sender = null, TouchEventArgs e = null)
        {
            Pressed = false;

            if ((e != null) && (_touchId != e.TouchPointID))
                return;

            _listenForRelease = false;
            if (Vertical)
            {
                // On release, the destination is recomputed from the knob's centre.
                SetVerticalDestination(_knob.Y + (_knobHeight * 0.5f));
            }
            else
            {
                SetHorizontalDestination(_knob.X + (_knobWidth * 0.5f));
            }

            // Snapping applies only when a range is set and the destination is below 1. Otherwise
            // the destination is clamped to 0..1.
            if (AllowedRange != null && DestinationValue < 1f)
            {
                var targetValue = DestinationValue;
                // -1 means no snap has been chosen yet. If it is still negative afterwards, the
                // value is clamped instead.
                float snapTo = -1f;
                if (AllowedRange.SnapPoints == null && AllowedRange.Interval > 0)
                {
                    // Steps from min to max by the interval, using 0 and 1 when they are unset. An
                    // interval of 0.25 tries 0, 0.25, 0.5, 0.75 and 1. The interval must be
                    // positive for the loop to end.
                    for (var snap = AllowedRange.MinValue ?? 0f; snap <= (AllowedRange.MaxValue ?? 1f); snap += AllowedRange.Interval)
                    {
                        if (Math.Abs(targetValue - snap) < Math.Abs(targetValue - snapTo))
                        {
                            snapTo = snap;
                            // A candidate within 0.06 ends the search. Otherwise the nearest step
                            // seen so far is kept.
                            if (Math.Abs(targetValue - snap) < 0.06f)
                            {
                                break;
                            }
                        }
                    }
                }
                else if (AllowedRange.SnapPoints != null)
                {
                    // Points are checked in array order, so the first point within 0.06 wins even
                    // if a later point is closer.
                    foreach (var snap in AllowedRange.SnapPoints)
                    {
                        if (Math.Abs(targetValue - snap) < Math.Abs(targetValue - snapTo))
                        {
                            snapTo = snap;
                            if (Math.Abs(targetValue - snap) < 0.06f)
                            {
                                break;
                            }
                        }
                    }
                }

                // A negative snap result also falls back to clamping.
                DestinationValue = snapTo >= 0 ? snapTo : MathUtil.Clamp(0, 1, DestinationValue);
            }
            else
            {
                DestinationValue = MathUtil.Clamp(0, 1, DestinationValue);
            }

            NeedsUpdate = true;
            UpdateQueued();
        }

        private void Update(object sender = null, EventArgs eventArgs = null)
        {
            // Each tick moves 8.5% of the remaining distance. Going from 0 to 1 takes about 78
            // ticks, roughly 1.3 s at 60 ticks per second, before the gap falls under 0.001.
            var diff = DestinationValue - Value;
            if (Math.Abs(diff) > 0.001f)
            {
                Value += diff * 0.085f;
            }
            else
            {
                // Within 0.001 the value is set exactly, so it ends on the destination.
                Value = DestinationValue;

                //If we reach the destination value, no need for the extra ticker iteration
                NeedsUpdate = false;
                // On the final tick, Completed fires before Updated.
                Completed?.Invoke(this);
            }

            Updated?.Invoke(this);
        }

        /// <summary>
        /// A scroll bar range to set a custom range of scroll values;
        /// allowing intervals for custom snap points as well.
        /// </summary>
        public class Range
        {
            /// <summary>
            /// Minimum bar value.
            /// </summary>
            public float? MinValue { get; }

            /// <summary>
            /// Maximum bar value.
            /// </summary>
            public float? MaxValue { get; }

            /// <summary>
            /// Breaking the range into snap intervals.
            /// </summary>
            public float Interval { get; }

            /// <summary>
            /// Snap points of the bar when it is close to a certain value.
            /// This only has an effect, if an interval is set or min and max are set.
            /// This allows for example to define, that the bar will reach exactly
            /// 20%, 50% or 99.95% depending on where the user releases the bar
            /// when it is close enough.
            /// </summary>
            public float[] SnapPoints { get; }

            /// <summary>
            /// Construct a range. Any arguments that are not given
            /// are not set.
            /// </summary>
            /// <param name="minValue">Minimum bar value.</param>
            /// <param name="maxValue">Maximum bar value.</param>
            /// <param name="interval">Breaking the range into snap intervals.</param>
            public Range(float minValue, float maxValue, float interval = 0)
            {
                // SnapPoints stays null, so releasing steps through the interval between min and
                // max.
                MinValue = minValue;
                MaxValue = maxValue;
                Interval = interval;
            }

            /// <summary>
            /// Construct a range.
            /// </summary>
            /// <param name="snapPoints">Snap points of the bar when it is close to a certain value.</param>
            public Range(float[] snapPoints)
            {
                // Interval stays 0 and min and max stay null. A null or empty array leaves nothing
                // to snap to, and the value is clamped.
                SnapPoints = snapPoints;
            }
            
            /// <summary>
            /// Construct a range. Any arguments that are not given
            /// are not set.
            /// </summary>
            /// <param name="interval">Breaking the range into snap intervals.</param>
            public Range(float interval)
            {
                // Interval stepping over 0..1 with no snap points.
                MinValue = 0;
                MaxValue = 1;
                Interval = interval;
            }
        }

        static ScrollBar()
        {
            // We use this ticker, because we could have multiple
            // scroll bars running the animation all at once,
            // so we only need one single timer for this.
            ticker = new Ticker(TimeSpan.FromSeconds(1.0f / 60.0f));
            // Started once for the life of the type. Bars only add or remove their listeners.
            ticker.Start();
        }

        /// <summary>
        /// Start an update for a scrollbar
        /// </summary>
        /// <param name="scrollBar">Scrollbar that was updated</param>
        public delegate void ScrollBarEventHandler(ScrollBar scrollBar);
    }
}
