/*
 * A horizontal or vertical meter built from up to four optional display objects (background, fill,
 * trend and empty), which it lays out inside the margins to show a value between a minimum and a
 * maximum. The children come either from the constructor arguments or from children looked up by
 * name. The configuration is applied first, and then the overall size is taken from the background
 * or the fill. Every setter, Setup, and being added to the stage calls Refresh, which turns the
 * clamped value and trend into lengths along the meter and then places, sizes, shows or hides each
 * bar.
 */
using Ixtarex.Engine.UI.Flash.Display;
using System;

namespace Ixtarex.Casper.Display
{
    public class ProgressBar : MovieClip
    {
        /// <summary>
        /// Chooses which axis the bars grow along. Horizontal bars start at the left margin and
        /// vertical bars start at the top margin.
        /// </summary>
        protected readonly Direction direction;

        /// <summary>
        /// Each bar is optional, and Refresh skips any bar that is null.
        /// </summary>
        readonly DisplayObject _fillBar;
        readonly DisplayObject _background;
        readonly DisplayObject _emptyBar;
        readonly DisplayObject _trendBar;

        float _minimum = 0.0f;
        float _maximum = 1.0f;
        float _value = 0.0f;
        float _trend = 0.0f;
        /// <summary>
        /// Size before scaling, in the bar's own coordinates. The defaults stay in place only when
        /// SetBars finds neither a background nor a fill bar.
        /// </summary>
        float _width = 300;
        float _height = 30;
        float _marginLeft = 0.0f;
        float _marginRight = 0.0f;
        float _marginTop = 0.0f;
        float _marginBottom = 0.0f;

        /// <summary>
        /// The clamped fraction of the range computed by the last Refresh, kept so the Ratio getter
        /// needs no recalculation.
        /// </summary>
        float _ratio;

        public ProgressBar(Direction direction, DisplayObject fillBar = null, DisplayObject background = null, DisplayObject emptyBar = null, DisplayObject trendBar = null, Config config = null)
        {
            this.direction = direction;

            this._fillBar = fillBar;
            this._background = background;
            this._emptyBar = emptyBar;
            this._trendBar = trendBar;

            // Only the bars that were supplied are attached, with the background added first.
            if (this._background != null) this.AddChild(this._background);
            if (this._fillBar != null) this.AddChild(this._fillBar);
            if (this._emptyBar != null) this.AddChild(this._emptyBar);
            if (this._trendBar != null) this.AddChild(this._trendBar);

            // Margins have to be set before SetBars, because SetBars adds them to the fill bar's
            // size when there is no background.
            this.SetConfiguration(config);
            // Neither constructor calls Refresh, so the layout is first applied when
            // OnAddedToStage runs.
            this.SetBars();

            this.AddedToStage += this.OnAddedToStage;
        }

        public ProgressBar(Direction direction, Config config = null)
        {
            this.direction = direction;

            // Uses children that already exist with these names. Any name that is not found leaves
            // that bar null.
            this._fillBar = this.GetChildByName("fillBar");
            this._background = this.GetChildByName("background");
            this._emptyBar = this.GetChildByName("emptyBar");
            this._trendBar = this.GetChildByName("trendBar");

            this.SetConfiguration(config);
            this.SetBars();

            this.AddedToStage += this.OnAddedToStage;
        }

        /// <summary>
        /// Applies a whole configuration with a single Refresh, instead of one Refresh for each
        /// property setter.
        /// </summary>
        public void Setup(Config config)
        {
            this.SetConfiguration(config);
            this.Refresh();
        }

        public float Minimum
        {
            get { return _minimum; }
            set { _minimum = value; this.Refresh(); }
        }

        public float Maximum
        {
            get { return _maximum; }
            set { _maximum = value; this.Refresh(); }
        }

        public float Value
        {
            get { return _value; }
            set { _value = value; this.Refresh(); }
        }

        public float Trend
        {
            get { return _trend; }
            set { _trend = value; this.Refresh(); }
        }

        public float MarginLeft
        {
            get { return _marginLeft; }
            set { _marginLeft = value; this.Refresh(); }
        }

        public float MarginRight
        {
            get { return _marginRight; }
            set { _marginRight = value; this.Refresh(); }
        }

        public float MarginTop
        {
            get { return _marginTop; }
            set { _marginTop = value; this.Refresh(); }
        }

        public float MarginBottom
        {
            get { return _marginBottom; }
            set { _marginBottom = value; this.Refresh(); }
        }

        /// <summary>
        /// The stored size is unscaled. For example, with ScaleX 2, setting Width to 300 stores 150
        /// and the getter reports 300 again.
        /// </summary>
        public override float Width
        {
            get { return _width * ScaleX; }
            set { _width = value / ScaleX; this.Refresh(); }
        }

        public override float Height
        {
            get { return _height * ScaleY; }
            set { _height = value / ScaleY; this.Refresh(); }
        }

        /// <summary>
        /// Set ratio directly [0,1]
        /// </summary>
        public float Ratio
        {
            get { return _ratio; }
            set { Value = (value * (_maximum - _minimum)) + _minimum; }
        }

        /// <summary>
        /// Refreshes once the bar is on the stage, then swaps the handlers so that only one of the
        /// two events is subscribed at any time.
        /// </summary>
        protected virtual void OnAddedToStage(object sender, EventArgs e)
        {
            this.Refresh();
            this.AddedToStage -= OnAddedToStage;
            this.RemovedFromStage += OnRemovedFromStage;
        }

        /// <summary>
        /// Re-subscribes to AddedToStage so that adding the bar to the stage again triggers another
        /// Refresh.
        /// </summary>
        protected virtual void OnRemovedFromStage(object sender, EventArgs e)
        {
            this.AddedToStage += OnAddedToStage;
            this.RemovedFromStage -= OnRemovedFromStage;
        }

        /// <summary>
        /// The value is moved relative to the minimum and clamped to [0, range]. Trend is a signed
        /// amount that is not offset by the minimum.
        /// </summary>
        protected virtual void Refresh()
        {
            float range = (this._maximum - this._minimum);
            float value = Math.Max(Math.Min(this._value - this._minimum, range), 0);
            _ratio = value / range;
            // Clamps the trend to [value - range, value]. A positive trend cannot be larger than
            // the filled part, and a negative trend cannot be larger than the empty part. With
            // range 100 and value 60, a trend of 80 becomes 0.6 and a trend of -50 becomes -0.4.
            float trend = this._trendBar != null ? Math.Max(Math.Min(this._trend, value), value - range) / range : 0;

            if (this._background != null)
            {
                this._background.Width = this._width;
                this._background.Height = this._height;
            }

            // The usable lengths left inside the margins. The background covers the full size,
            // margins included.
            float marginHorizontal = this._width - this._marginLeft - this._marginRight;
            float marginVertical = this._height - this._marginTop - this._marginBottom;

            // Only the length along the direction is divided between the bars. Each bar spans the
            // whole cross length.
            float meter = direction == Direction.Vertical ? marginVertical : marginHorizontal;
            // Lengths under 0.1 are snapped to zero so that tiny slivers are hidden instead of
            // drawn.
            float trendSize = Math.Abs(trend) * meter;
            if (trendSize < 0.1f)
            {
                trendSize = 0.0f;
            }
            float valueSize = _ratio * meter;
            // A positive trend takes the last part of the filled length, so the fill shrinks by
            // that amount. A negative trend is drawn in the empty part instead.
            if (this._trend > 0.0f && trendSize > 0.0f)
            {
                valueSize -= trendSize;
            }
            if (valueSize < 0.1f)
            {
                valueSize = 0.0f;
            }
            // The three lengths add up to the meter. Example: meter 280 (width 300, margins 10),
            // value 60 of 100, trend 20 gives trend 56, fill 168 - 56 = 112 and empty 112.
            float emptySize = meter - trendSize - valueSize;
            if (emptySize < 0.1f)
            {
                emptySize = 0.0f;
            }

            if (this._fillBar != null)
            {
                // Visible is only written when it changes, and a zero-length fill is hidden rather
                // than sized to zero.
                if (valueSize > 0)
                {
                    this._fillBar.X = this._marginLeft;
                    this._fillBar.Y = this._marginTop;
                    if (direction == Direction.Vertical)
                    {
                        this._fillBar.Width = marginHorizontal;
                        this._fillBar.Height = valueSize;
                    }
                    else
                    {
                        this._fillBar.Width = valueSize;
                        this._fillBar.Height = marginVertical;
                    }
                    if (!this._fillBar.Visible)
                    {
                        this._fillBar.Visible = true;
                    }
                }
                else if (this._fillBar.Visible)
                {
                    this._fillBar.Visible = false;
                }
            }

            if (this._emptyBar != null)
            {
                if (emptySize > 0)
                {
                    if (direction == Direction.Vertical)
                    {
                        // The empty bar starts after both the fill and the trend. In the example
                        // it sits at X 178 with width 112.
                        this.SetPositionAndSize(this._emptyBar, _marginLeft, _marginTop + trendSize + valueSize, marginHorizontal, emptySize);
                    }
                    else
                    {
                        this.SetPositionAndSize(this._emptyBar, _marginLeft + trendSize + valueSize, _marginTop, emptySize, marginVertical);
                    }
                    if (!this._emptyBar.Visible)
                    {
                        this._emptyBar.Visible = true;
                    }
                }
                else if (this._emptyBar.Visible)
                {
                    this._emptyBar.Visible = false;
                }
            }

            if (this._trendBar != null)
            {
                if (trendSize > 0)
                {
                    if (!this._trendBar.Visible)
                    {
                        this._trendBar.Visible = true;
                    }
                    if (direction == Direction.Vertical)
                    {
                        // The trend bar sits directly after the fill. In the example it sits at X
                        // 122 with width 56.
                        this.SetPositionAndSize(this._trendBar, _marginLeft, _marginTop + valueSize, marginHorizontal, trendSize);
                    }
                    else
                    {
                        this.SetPositionAndSize(this._trendBar, _marginLeft + valueSize, _marginTop, trendSize, marginVertical);
                    }
                }
                else if (this._trendBar.Visible)
                {
                    this._trendBar.Visible = false;
                }
            }
        }

        void SetPositionAndSize(DisplayObject displayObject, float x, float y, float width, float height)
        {
            displayObject.X = x;
            displayObject.Y = y;
            displayObject.Width = width;
            displayObject.Height = height;
        }

        /// <summary>
        /// Derives the overall size from the artwork. The background is pinned at the origin and
        /// its size is used. Otherwise the fill bar's size plus the margins is used.
        /// </summary>
        void SetBars()
        {
            if (this._background != null)
            {
                this._background.X = 0f;
                this._background.Y = 0f;
                this._width = this._background.Width;
                this._height = this._background.Height;
            }
            else if (this._fillBar != null)
            {
                this._width = this._fillBar.Width + this._marginLeft + this._marginRight;
                this._height = this._fillBar.Height + this._marginBottom + this._marginTop;
            }
        }

        /// <summary>
        /// A null config changes nothing, and properties without a value keep their current
        /// setting.
        /// </summary>
        void SetConfiguration(Config config)
        {
            if (config != null)
            {
                // Later checks override earlier ones, going from general to specific. Margin 4,
                // then MarginHorizontal 8, then MarginLeft 2 gives top 4, bottom 4, left 2 and
                // right 8.
                if (config.Margin.HasValue)
                {
                    this._marginTop = config.Margin.Value;
                    this._marginBottom = this._marginTop;
                    this._marginLeft = this._marginTop;
                    this._marginRight = this._marginTop;
                }
                if (config.MarginHorizontal.HasValue)
                {
                    this._marginLeft = config.MarginHorizontal.Value;
                    this._marginRight = this._marginLeft;
                }
                if (config.MarginVertical.HasValue)
                {
                    this._marginTop = config.MarginVertical.Value;
                    this._marginBottom = this._marginTop;
                }
                if (config.MarginTop.HasValue)
                {
                    this._marginTop = config.MarginTop.Value;
                }
                if (config.MarginRight.HasValue)
                {
                    this._marginRight = config.MarginRight.Value;
                }
                if (config.MarginBottom.HasValue)
                {
                    this._marginBottom = config.MarginBottom.Value;
                }
                if (config.MarginLeft.HasValue)
                {
                    this._marginLeft = config.MarginLeft.Value;
                }
                // The range and value are written directly without a Refresh. Setup refreshes
                // afterwards, and the constructors leave the refresh to OnAddedToStage.
                if (config.Minimum.HasValue)
                {
                    this._minimum = config.Minimum.Value;
                }
                if (config.Maximum.HasValue)
                {
                    this._maximum = config.Maximum.Value;
                }
                if (config.Value.HasValue)
                {
                    this._value = config.Value.Value;
                }
                if (config.Trend.HasValue)
                {
                    this._trend = config.Trend.Value;
                }
            }
        }

        public enum Direction
        {
            Horizontal,
            Vertical
        }

        /// <summary>
        /// Every property is nullable, so a configuration only needs to set the values it wants to
        /// change.
        /// </summary>
        public class Config
        {
            public float? Minimum { get; set; }
            public float? Maximum { get; set; }
            public float? Value { get; set; }
            public float? Trend { get; set; }
            public float? Margin { get; set; }
            public float? MarginHorizontal { get; set; }
            public float? MarginVertical { get; set; }
            public float? MarginTop { get; set; }
            public float? MarginRight { get; set; }
            public float? MarginBottom { get; set; }
            public float? MarginLeft { get; set; }
        }
    }
}
