/*
 * Draws an image as nine slices, so its borders keep their size while the middle stretches to a
 * target width and height. Borders and the target size are in display units and are divided by the
 * drawing sprite's scale to get bitmap units. Setting a border or the size redraws at once. Init
 * folds the sprite's own scale into the target size before the first draw, so sizing is done by
 * slicing rather than by scaling.
 */
namespace Ixtarex.Casper.Display
{
    using Ixtarex.Engine;
    using Ixtarex.Engine.UI.Flash.Geom;
    using System;

    public class NineSlice : Image
    {
        private float _borderTop;
        private float _borderRight;
        private float _borderBottom;
        private float _borderLeft;

        /// <summary>
        /// The base constructor has already applied the image fields, so only the borders are read
        /// here. Nothing is drawn until the image reaches the stage.
        /// </summary>
        public NineSlice(Config config = null) : base(config)
        {
            this.SetConfiguration(config);
        }

        public NineSlice(string path, float? borderTop = null, float? borderRight = null, float? borderBottom = null, float? borderLeft = null) : this(new Config { Path = path, BorderTop = borderTop, BorderRight = borderRight, BorderBottom = borderBottom, BorderLeft = borderLeft })
        {
        }

        /// <summary>
        /// Borders are set before the base Setup, whose Draw call runs this class's Draw with them.
        /// Passing a plain Image.Config calls the base Setup directly and keeps the current
        /// borders.
        /// </summary>
        public void Setup(Config config)
        {
            this.SetConfiguration(config);
            base.Setup(config);
        }

        public float BorderTop
        {
            get
            {
                return this._borderTop;
            }
            set
            {
                this._borderTop = value;
                this.Draw();
            }
        }

        public float BorderRight
        {
            get
            {
                return this._borderRight;
            }
            set
            {
                this._borderRight = value;
                this.Draw();
            }
        }

        public float BorderBottom
        {
            get
            {
                return this._borderBottom;
            }
            set
            {
                this._borderBottom = value;
                this.Draw();
            }
        }

        public float BorderLeft
        {
            get
            {
                return this._borderLeft;
            }
            set
            {
                this._borderLeft = value;
                this.Draw();
            }
        }

        /// <summary>
        /// Reads the target width, or the crop width when none is set, times ScaleX. The setter
        /// stores an unscaled target and redraws instead of changing ScaleX.
        /// </summary>
        public override float Width
        {
            get
            {
                return ((this.width ?? this.cropArea.Width) * base.ScaleX);
            }
            set
            {
                this.width = new float?(value / base.ScaleX);
                this.Draw();
            }
        }

        public override float Height
        {
            get
            {
                return ((this.height ?? this.cropArea.Height) * base.ScaleY);
            }
            set
            {
                this.height = new float?(value / base.ScaleY);
                this.Draw();
            }
        }

        /// <summary>
        /// When both target sizes exist, they absorb the current scale and the scale resets to 1.
        /// For example, width 100 at ScaleX 2 becomes width 200 at ScaleX 1, so the scale does not
        /// stretch the borders.
        /// </summary>
        protected override void Init(object sender = null, EventArgs e = null)
        {
            if (this.width.HasValue && this.height.HasValue)
            {
                this.width = this.width * new float?(base.ScaleX);
                this.height = this.height * new float?(base.ScaleY);
                base.ScaleX = 1f;
                base.ScaleY = 1f;
            }
            base.Init(sender, e);
        }

        /// <summary>
        /// Splits the target area into three columns and three rows. The outer ones show the
        /// bitmap's border regions unscaled, pinned to the left or top and to the right or bottom.
        /// The middle ones stretch the bitmap's centre to fill the rest.
        /// </summary>
        protected override void Draw()
        {
            if ((this.BitmapData != null) && this.cropArea.IsValid)
            {
                base.bitmap.Graphics.Clear();
                // The centre region of the crop, in bitmap units, inside the four borders.
                Rectangle rectangle = new Rectangle(this.BorderLeft / base.bitmap.ScaleX, this.BorderTop / base.bitmap.ScaleY, this.cropArea.Width - ((this.BorderLeft + this.BorderRight) / base.bitmap.ScaleX), this.cropArea.Height - ((this.BorderTop + this.BorderBottom) / base.bitmap.ScaleY));
                float drawWidth = this.width.HasValue ? (this.width.Value / base.bitmap.ScaleX) : this.cropArea.Width;
                float drawHeight = this.height.HasValue ? (this.height.Value / base.bitmap.ScaleY) : this.cropArea.Height;
                // How far the target exceeds the crop. The right column and bottom row shift the
                // texture by this amount so the crop's right and bottom edges land on the target's
                // edges.
                float widthGrowth = drawWidth - this.cropArea.Width;
                float heightGrowth = drawHeight - this.cropArea.Height;
                float topStartPoint = 0f;
                // Width of the left column: the left border, capped at half the target width. The
                // expression reduces to the smaller of the two.
                float topRightLeftLimit = (drawWidth * 0.5f) < rectangle.Left ? (rectangle.Left - (rectangle.Left - (drawWidth * 0.5f))) : rectangle.Left;
                float rightTopStartPoint = 0f;
                float rightTopBottomLimit = (drawHeight * 0.5f) < rectangle.Top ? (rectangle.Top - (rectangle.Top - (drawHeight * 0.5f))) : rectangle.Top;
                // Total border width in bitmap units, capped at the target width. What remains of
                // the target is the stretched middle.
                float fillWidth = this.cropArea.Width - rectangle.Width;
                if (fillWidth > drawWidth)
                {
                    fillWidth = drawWidth;
                }
                float fillHeight = this.cropArea.Height - rectangle.Height;
                if (fillHeight > drawHeight)
                {
                    fillHeight = drawHeight;
                }
                float topRightRemainingWidth = Math.Max(0f, drawWidth - fillWidth);
                float rightTopRemainingHeight = Math.Max(0f, drawHeight - fillHeight);
                // Example, with inner scale 1 and a crop 30 wide at x 0, borders 10 and target 90:
                // left column 10, borders 20, middle 70, scale 70/10 = 7, offset -60. The right
                // column runs from 80 to 90 with a texture shift of 60, showing crop x 20 to 30.
                // With target 16, the left column is 8, the middle is 0 with scale 1, and the
                // right column from 8 to 16 shows crop x 22 to 30.
                float topRightScaleX = (topRightRemainingWidth > 0f) ? (topRightRemainingWidth / rectangle.Width) : 1f;
                float rightTopScaleY = (rightTopRemainingHeight > 0f) ? (rightTopRemainingHeight / rectangle.Height) : 1f;
                // Moves the scaled texture back so the crop point at the left column's edge stays
                // there after scaling: limit minus limit times scale.
                float topRightX = ((topRightLeftLimit * topRightScaleX) * -1f) + topRightLeftLimit;
                float rightTopY = ((rightTopBottomLimit * rightTopScaleY) * -1f) + rightTopBottomLimit;
                float topRightFillX = topRightLeftLimit + topRightRemainingWidth;
                float topRightFillWidth = drawWidth - topRightFillX;
                float rightTopFillY = rightTopBottomLimit + rightTopRemainingHeight;
                float rightTopFillHeight = drawHeight - rightTopFillY;
                // Each fill shifts the texture so the crop's top-left sits at the origin, then
                // scales and moves it for the slice being drawn.
                Matrix matrix = Matrix.TranslationMatrix(new Vector3(-this.cropArea.Left, -this.cropArea.Top, 0f));
                base.bitmap.Graphics.BeginBitmapFill(this.BitmapData, matrix * Matrix.Identity, false);
                // Top-left corner, unscaled.
                base.bitmap.Graphics.DrawRect(new Rectangle(topStartPoint, rightTopStartPoint, topRightLeftLimit, rightTopBottomLimit));
                base.bitmap.Graphics.BeginBitmapFill(this.BitmapData, matrix * Matrix.ScaleMatrix(new Vector3(topRightScaleX, 1f, 1f)) * Matrix.TranslationMatrix(new Vector3(topRightX, 0f, 0f)), false);
                base.bitmap.Graphics.DrawRect(topRightLeftLimit, rightTopStartPoint, topRightRemainingWidth, rightTopBottomLimit);
                // Top-right corner, shifted by the width growth.
                base.bitmap.Graphics.BeginBitmapFill(this.BitmapData, matrix * Matrix.TranslationMatrix(new Vector3(widthGrowth, 0f, 0f)), false);
                base.bitmap.Graphics.DrawRect(topRightFillX, rightTopStartPoint, topRightFillWidth, rightTopBottomLimit);
                // Middle row: the side slices stretch only vertically, and the centre stretches
                // both ways.
                base.bitmap.Graphics.BeginBitmapFill(this.BitmapData, matrix * Matrix.ScaleMatrix(new Vector3(1f, rightTopScaleY, 1f)) * Matrix.TranslationMatrix(new Vector3(0f, rightTopY, 0f)), false);
                base.bitmap.Graphics.DrawRect(topStartPoint, rightTopBottomLimit, topRightLeftLimit, rightTopRemainingHeight);
                base.bitmap.Graphics.BeginBitmapFill(this.BitmapData, matrix * Matrix.ScaleMatrix(new Vector3(topRightScaleX, rightTopScaleY, 1f)) * Matrix.TranslationMatrix(new Vector3(topRightX, rightTopY, 0f)), false);
                base.bitmap.Graphics.DrawRect(topRightLeftLimit, rightTopBottomLimit, topRightRemainingWidth, rightTopRemainingHeight);
                base.bitmap.Graphics.BeginBitmapFill(this.BitmapData, matrix * Matrix.ScaleMatrix(new Vector3(1f, rightTopScaleY, 1f)) * Matrix.TranslationMatrix(new Vector3(widthGrowth, rightTopY, 0f)), false);
                base.bitmap.Graphics.DrawRect(topRightFillX, rightTopBottomLimit, topRightFillWidth, rightTopRemainingHeight);
                // Bottom row, shifted down by the height growth; its middle slice also stretches
                // horizontally.
                base.bitmap.Graphics.BeginBitmapFill(this.BitmapData, matrix * Matrix.TranslationMatrix(new Vector3(0f, heightGrowth, 0f)), false);
                base.bitmap.Graphics.DrawRect(topStartPoint, rightTopFillY, topRightLeftLimit, rightTopFillHeight);
                base.bitmap.Graphics.BeginBitmapFill(this.BitmapData, matrix * Matrix.ScaleMatrix(new Vector3(topRightScaleX, 1f, 1f)) * Matrix.TranslationMatrix(new Vector3(topRightX, heightGrowth, 0f)), false);
                base.bitmap.Graphics.DrawRect(topRightLeftLimit, rightTopFillY, topRightRemainingWidth, rightTopFillHeight);
                base.bitmap.Graphics.BeginBitmapFill(this.BitmapData, matrix * Matrix.TranslationMatrix(new Vector3(widthGrowth, heightGrowth, 0f)), false);
                base.bitmap.Graphics.DrawRect(topRightFillX, rightTopFillY, topRightFillWidth, rightTopFillHeight);
                base.bitmap.Graphics.EndFill();
            }
        }

        /// <summary>
        /// Each border that is set overrides its field, and null leaves it unchanged. Nothing is
        /// redrawn here.
        /// </summary>
        private void SetConfiguration(Config config)
        {
            if (config != null)
            {
                float? borderRight = config.BorderRight;
                if (borderRight.HasValue)
                {
                    borderRight = config.BorderRight;
                    this._borderRight = borderRight.Value;
                }
                borderRight = config.BorderBottom;
                if (borderRight.HasValue)
                {
                    borderRight = config.BorderBottom;
                    this._borderBottom = borderRight.Value;
                }
                borderRight = config.BorderLeft;
                if (borderRight.HasValue)
                {
                    borderRight = config.BorderLeft;
                    this._borderLeft = borderRight.Value;
                }
                borderRight = config.BorderTop;
                if (borderRight.HasValue)
                {
                    borderRight = config.BorderTop;
                    this._borderTop = borderRight.Value;
                }
            }
        }

        /// <summary>
        /// Adds the four optional borders to the image settings.
        /// </summary>
        public class Config : Image.Config
        {
            public float? BorderTop { get; set; }

            public float? BorderRight { get; set; }

            public float? BorderBottom { get; set; }

            public float? BorderLeft { get; set; }
        }
    }
}
