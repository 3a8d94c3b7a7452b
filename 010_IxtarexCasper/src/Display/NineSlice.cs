/*
 * Extends Image by setting this sprite's scale9Grid from four paddings measured in from the
 * bitmap's edges. Setup stores the paddings before the base Setup draws, so the grid built in Init
 * already uses them. Each padding setter redraws, which rebuilds the grid once Init runs. Draw and
 * Init both end in Realign, so the bitmap is placed inside any requested width and height.
 */
using System;
using Ixtarex.Util;

namespace Ixtarex.Casper.Display
{
    public class NineSlice : Image
    {
        #region -- CLASS --

        public class Config : Image.Config
        {
            internal float? _paddingTop;
            internal float? _paddingRight;
            internal float? _paddingBottom;
            internal float? _paddingLeft;

            public float? PaddingTop
            {
                set => _paddingTop = value;
            }

            public float? PaddingRight
            {
                set => _paddingRight = value;
            }

            public float? PaddingBottom
            {
                set => _paddingBottom = value;
            }

            public float? PaddingLeft
            {
                set => _paddingLeft = value;
            }

        }

        #endregion

        #region -- FIELDS --

        private float _paddingTop;
        private float _paddingRight;
        private float _paddingBottom;
        private float _paddingLeft;

        #endregion

        #region -- METHODS --

        /// <summary>
        /// Paddings go in first because base.Setup draws, and the grid is built when the bitmap is
        /// ready.
        /// </summary>
        public void Setup(Config config)
        {
            SetConfiguration(config);

            base.Setup(config);
        }

        #endregion

        #region -- GETTERS & SETTERS --

        /// <summary>
        /// Each padding change redraws the whole image, handing the path to the loader again when
        /// no bitmap data was supplied.
        /// </summary>
        public float PaddingTop
        {
            set
            {
                if (_paddingTop == value) return;

                _paddingTop = value;

                Draw();
            }
        }

        public float PaddingRight
        {
            set
            {
                if (_paddingRight == value) return;

                _paddingRight = value;

                Draw();
            }
        }

        public float PaddingBottom
        {
            set
            {
                if (_paddingBottom == value) return;

                _paddingBottom = value;

                Draw();
            }
        }

        public float PaddingLeft
        {
            set
            {
                if (_paddingLeft == value) return;

                _paddingLeft = value;

                Draw();
            }
        }

        /// <summary>
        /// Same as Image: records the target width and realigns without redrawing.
        /// </summary>
        public override float Width
        {
            set
            {
                if (width != null && width == value) return;

                width = value;

                Realign();
            }
        }

        public override float Height
        {
            set
            {
                if (height != null && height == value) return;

                height = value;

                Realign();
            }
        }

        #endregion

        #region -- OVERRIDES --

        /// <summary>
        /// Example: a 100 by 40 bitmap with left and right padding 10 and top and bottom padding 5
        /// gets the grid x 10, y 5, width 80, height 30.
        /// </summary>
        protected override void Init(object sender = null, EventArgs e = null)
        {
            base.Init(sender, e);

            this.scale9Grid = new Ixtarex.Engine.UI.Flash.Geom.Rectangle(_paddingLeft, _paddingTop,
                bitmap.Width - _paddingLeft - _paddingRight, bitmap.Height - _paddingTop - _paddingBottom);

            // Aligns once more after the grid is set, but only when a target width or height
            // exists.
            if (width != null || height != null) Realign();
        }

        protected override void Draw()
        {
            base.Draw();

            // Realigns after the base draw; when bitmap data was supplied, Init has already run
            // inside base.Draw.
            Realign();
        }

        #endregion

        #region -- CONFIG --

        /// <summary>
        /// Writes the padding fields directly without redrawing; Setup draws afterwards.
        /// </summary>
        private void SetConfiguration(Config config)
        {
            if (config._paddingTop != null) _paddingTop = (float)config._paddingTop;
            if (config._paddingRight != null) _paddingRight = (float)config._paddingRight;
            if (config._paddingBottom != null) _paddingBottom = (float)config._paddingBottom;
            if (config._paddingLeft != null) _paddingLeft = (float)config._paddingLeft;
        }

        #endregion

    }

}
