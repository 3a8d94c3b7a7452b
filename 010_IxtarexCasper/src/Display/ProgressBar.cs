/*
 * Draws a bar from up to four optional display objects (background, empty part, fill and trend)
 * laid along one axis and sized from this clip's Width, Height and Ratio. The constructor keeps
 * the parts, adds them as children in stacking order, listens for stage add and remove, and
 * applies any config. Every setter that changes a value calls Refresh. Refresh sizes the
 * background to the whole area, sizes trend and fill along the axis from the ratio and places the
 * empty part at the far end. It then restores the stacking order through SetBars.
 */
using Ixtarex.Casper.Extension;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Flash.Geom;

namespace Ixtarex.Casper.Display
{
    public class ProgressBar : MovieClip
    {
        #region -- ENUM --

        /// <summary>
        /// Horizontal lays the parts along x and Vertical along y.
        /// </summary>
        public enum Direction
        {
            Horizontal,
            Vertical
        }

        #endregion

        #region -- CLASS --

        /// <summary>
        /// Null fields leave the current values; SetConfiguration applies the rest from general to
        /// specific.
        /// </summary>
        public class Config
        {
            internal float? _minimum;
            internal float? _maximum;
            internal float? _value;
            internal float? _trend;
            internal float? _margin;
            internal float? _marginHorizontal;
            internal float? _marginVertical;
            internal float? _marginTop;
            internal float? _marginRight;
            internal float? _marginBottom;
            internal float? _marginLeft;

            public float? Minimum
            {
                set => _minimum = value;
            }

            public float? Maximum
            {
                set => _maximum = value;
            }

            public float? Value
            {
                set => _value = value;
            }

            public float? Trend
            {
                set => _trend = value;
            }

            public float? Margin
            {
                set => _margin = value;
            }

            public float? MarginHorizontal
            {
                set => _marginHorizontal = value;
            }

            public float? MarginVertical
            {
                set => _marginVertical = value;
            }

            public float? MarginTop
            {
                set => _marginTop = value;
            }

            public float? MarginRight
            {
                set => _marginRight = value;
            }

            public float? MarginBottom
            {
                set => _marginBottom = value;
            }

            public float? MarginLeft
            {
                set => _marginLeft = value;
            }

        }

        #endregion

        #region -- FIELDS --

        /// <summary>
        /// Fixed at construction; Refresh picks its layout branch from it.
        /// </summary>
        protected readonly Direction direction;

        /// <summary>
        /// Any part may be null; SetPositionAndSize and SetBars skip a null part.
        /// </summary>
        private readonly DisplayObject _fillBar;
        private readonly DisplayObject _background;
        private readonly DisplayObject _emptyBar;
        private readonly DisplayObject _trendBar;

        private float _minimum;
        private float _maximum;
        private float _value;
        private float _trend;
        private float _marginLeft;
        private float _marginRight;
        private float _marginTop;
        private float _marginBottom;
        /// <summary>
        /// Layout size as set through Width and Height; Refresh sizes the parts from these.
        /// </summary>
        private float _width;
        private float _height;
        /// <summary>
        /// Fraction of the inner length that trend and fill together span in Refresh.
        /// </summary>
        private float _ratio;

        #endregion

        #region -- CONSTRUCTOR --

        public ProgressBar(Direction direction, DisplayObject fillBar = null, DisplayObject background = null,
            DisplayObject emptyBar = null, DisplayObject trendBar = null, Config config = null)
        {
            this.direction = direction;
            _emptyBar = emptyBar;
            _trendBar = trendBar;
            _fillBar = fillBar;
            _background = background;

            addEventListener(MovieClipEvent.OnAddedToStage, OnAddedToStage);
            addEventListener(MovieClipEvent.OnRemovedFromStage, OnRemovedFromStage);

            // Parts become children before any layout, so they exist even when the first Refresh
            // comes only from a setter or from joining the stage.
            SetBars();

            // Config setters each refresh on a change, so the bar may be laid out several times
            // here.
            if (config != null) SetConfiguration(config);
        }

        /// <summary>
        /// Creates a bar with no parts, so Refresh has nothing to position.
        /// </summary>
        public ProgressBar(Direction direction, Config config = null) : this(direction, null, null, null, null,
            config)
        {
        }

        #endregion

        #region -- METHODS --

        public void Setup(Config config)
        {
            SetConfiguration(config);

            // Refreshes after the config even when nothing changed.
            Refresh();
        }

        #endregion

        #region -- GETTERS & SETTERS --

        public virtual float Minimum
        {
            set
            {
                if (_minimum == value) return;

                _minimum = value;

                Refresh();
            }
        }

        public virtual float Maximum
        {
            set
            {
                if (_maximum == value) return;

                _maximum = value;

                Refresh();
            }
        }

        public virtual float Value
        {
            set
            {
                if (_value == value) return;

                _value = value;

                Refresh();
            }
        }

        public virtual float Trend
        {
            set
            {
                if (_trend == value) return;

                _trend = value;

                Refresh();
            }
        }

        /// <summary>
        /// Margins inset the trend, fill and empty parts from the edges, but only while a
        /// background exists; without one, Refresh treats them as 0.
        /// </summary>
        public virtual float MarginLeft
        {
            set
            {
                if (_marginLeft == value) return;

                _marginLeft = value;

                Refresh();
            }
        }

        public virtual float MarginRight
        {
            set
            {
                if (_marginRight == value) return;

                _marginRight = value;

                Refresh();
            }
        }

        public virtual float MarginTop
        {
            set
            {
                if (_marginTop == value) return;

                _marginTop = value;

                Refresh();
            }
        }

        public virtual float MarginBottom
        {
            set
            {
                if (_marginBottom == value) return;

                _marginBottom = value;

                Refresh();
            }
        }

        public override float Width
        {
            set
            {
                if (_width == value) return;

                _width = value;

                Refresh();
            }
        }

        public override float Height
        {
            set
            {
                if (_height == value) return;

                _height = value;

                Refresh();
            }
        }

        public virtual float Ratio
        {
            set
            {
                if (_ratio == value) return;

                _ratio = value;

                Refresh();
            }
        }

        #endregion

        #region -- OVERRIDES --

        protected virtual void OnAddedToStage(object sender, System.EventArgs e)
        {
            Refresh();
        }

        protected virtual void OnRemovedFromStage(object sender, System.EventArgs e)
        {
            Refresh();
        }

        protected virtual void Refresh()
        {
            // Margins count only when there is a background to inset from.
            var mLeft = _background != null ? _marginLeft : 0;
            var mRight = _background != null ? _marginRight : 0;
            var mTop = _background != null ? _marginTop : 0;
            var mBottom = _background != null ? _marginBottom : 0;

            // The background always spans the full area from the origin.
            SetPositionAndSize(_background, 0, 0, _width, _height);

            switch (direction)
            {
                case Direction.Horizontal:
                    // Example: Width 200, margins 10 and 10, Ratio 0.5 give an inner length of
                    // 180, so the trend is 90 wide at x 10. The fill starts at the trend's right
                    // edge and gets 90 minus the trend's width, so trend and fill together end at
                    // x 100. Without a trend, the fill alone is 90 wide from x 10.
                    SetPositionAndSize(_trendBar, mLeft, mTop, -(-_width + mRight + mLeft) * _ratio,
                        _height - mTop - mBottom);
                    SetPositionAndSize(_fillBar,
                        _trendBar != null ? _trendBar.Width + _trendBar.X : mLeft, mTop,
                        -(-_width + mRight + mLeft) * _ratio - (_trendBar != null ? _trendBar.Width : 0),
                        _height - mTop - mBottom);
                    break;

                case Direction.Vertical:
                    // Mirrors the horizontal case along y, but the trend's Y also adds Height
                    // times Ratio to the top margin.
                    SetPositionAndSize(_trendBar, mLeft, mTop + _height * _ratio,
                        _width - mLeft - mRight,
                        -(-_height + mBottom + mTop) * _ratio);
                    SetPositionAndSize(_fillBar, mLeft,
                        _trendBar != null ? _trendBar.Height + _trendBar.Y : mTop,
                        _width - mLeft - mRight,
                        -(-_height + mBottom + mTop) * _ratio - (_trendBar != null ? _trendBar.Height : 0));
                    break;
            }

            // The empty part first starts after the fill, or after the trend when there is no
            // fill. It is then moved so that its far edge sits at the end margin, using the size
            // it reports.
            if (_emptyBar != null)
            {
                switch (direction)
                {
                    case Direction.Horizontal:
                        SetPositionAndSize(_emptyBar,
                            _fillBar != null ? _fillBar.Width : _trendBar.Width,
                            mTop, -_width + mLeft + mRight + (_fillBar != null ? _fillBar.Width : 0) +
                                  (_trendBar != null ? _trendBar.Width : 0),
                            _height - _marginTop - _marginBottom);

                        _emptyBar.X = _width - _emptyBar.Width - mRight;
                        break;

                    case Direction.Vertical:
                        SetPositionAndSize(_emptyBar,
                            mLeft,
                            _fillBar != null ? _fillBar.Height : _trendBar.Height, _width - mLeft - mRight,
                            -_height + mTop + mBottom + (_fillBar != null ? _fillBar.Height : 0) +
                            (_trendBar != null ? _trendBar.Height : 0));

                        _emptyBar.Y = _height - _emptyBar.Height - mBottom;
                        break;
                }
            }

            // Runs last so the stacking order is restored after every layout.
            SetBars();
        }

        #endregion

        #region -- PRIVATES METHODS --

        /// <summary>
        /// Size is set before position; a null part is skipped.
        /// </summary>
        private void SetPositionAndSize(DisplayObject displayObject, float x, float y, float width, float height)
        {
            if (displayObject == null) return;

            displayObject.Width = width;
            displayObject.Height = height;

            displayObject.Set(x, y);
        }

        /// <summary>
        /// Adds each missing part on top and moves a present one so the order from the bottom is
        /// background, empty part, then fill and trend, both given the index just above the empty
        /// part (or the background). On the first call all parts are missing, so they are appended
        /// in that order with the trend topmost.
        /// </summary>
        private void SetBars()
        {
            if (_background != null)
            {
                if (!contains(_background)) addChild(_background);
                else setChildIndex(_background, 0);
            }

            if (_emptyBar != null)
            {
                if (!contains(_emptyBar)) addChild(_emptyBar);
                else setChildIndex(_emptyBar, (_background != null) ? getChildIndex(_background) + 1 : 0);
            }

            if (_fillBar != null)
            {
                if (!contains(_fillBar)) addChild(_fillBar);
                else setChildIndex(_fillBar, _emptyBar != null ? getChildIndex(_emptyBar) + 1
                    : (_background != null ? getChildIndex(_background) + 1 : 0));
            }

            if (_trendBar != null)
            {
                if (!contains(_trendBar)) addChild(_trendBar);
                else setChildIndex(_trendBar, _emptyBar != null ? getChildIndex(_emptyBar) + 1
                    : (_background != null ? getChildIndex(_background) + 1 : 0));
            }
        }

        #endregion

        #region -- CONFIGURATION --

        /// <summary>
        /// Example: Margin 4 followed by MarginVertical 6 gives left and right 4 and top and bottom
        /// 6, and a single-side value would then override one edge. Each setter refreshes when its
        /// value changes.
        /// </summary>
        private void SetConfiguration(Config config)
        {
            if (config._minimum != null) Minimum = (float)config._minimum;
            if (config._maximum != null) Maximum = (float)config._maximum;
            if (config._value != null) Value = (float)config._value;
            if (config._trend != null) Trend = (float)config._trend;

            if (config._margin != null)
                MarginTop = MarginRight = MarginBottom = MarginLeft = (float)config._margin;

            if (config._marginHorizontal != null)
                MarginRight = MarginLeft = (float)config._marginHorizontal;

            if (config._marginVertical != null)
                MarginTop = MarginBottom = (float)config._marginVertical;

            if (config._marginTop != null) MarginTop = (float)config._marginTop;
            if (config._marginRight != null) MarginRight = (float)config._marginRight;
            if (config._marginBottom != null) MarginBottom = (float)config._marginBottom;
            if (config._marginLeft != null) MarginLeft = (float)config._marginLeft;
        }

        #endregion
    }
}
