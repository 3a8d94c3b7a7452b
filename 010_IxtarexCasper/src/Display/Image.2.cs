/*
 * Shows a bitmap, or a rectangle of it, inside a child sprite and shifts that sprite so the
 * image's origin sits at the chosen horizontal and vertical anchor. A path or bitmap is loaded
 * into _bitmapData, Refresh turns the configured crop into the effective cropArea, and Draw fills
 * the child sprite from that area and realigns it. Drawing waits until the image is added to the
 * stage, or until Setup or a setter that calls Draw runs.
 */
namespace Ixtarex.Casper.Display
{
    using Ixtarex.Engine;
    using Ixtarex.Engine.UI.Flash.Display;
    using Ixtarex.Engine.UI.Flash.Geom;
    using System;

    public partial class Image : Sprite
    {
        /// <summary>
        /// _cropArea is the crop as configured. cropArea is the one Refresh derives, and Draw and
        /// the size properties use it.
        /// </summary>
        private Rectangle _cropArea;
        
        private string _path = string.Empty;
        private BitmapData _bitmapData;
        private HorizontalPosition _horizontalAlign;
        private VerticalPosition _verticalAlign;
        protected Sprite bitmap;
        /// <summary>
        /// Optional target size. Here it is set only from an existing bitmap child; NineSlice uses
        /// it when drawing.
        /// </summary>
        protected float? width;
        protected float? height;
        protected Rectangle cropArea;

        /// <summary>
        /// If the sprite already has a Bitmap as its first child, its size, scale, path and data
        /// are taken over, and that child is removed before the drawing sprite is added. The config
        /// is applied afterwards, so a different path in the config replaces the bitmap taken over.
        /// </summary>
        public Image(Config config = null)
        {
            this.bitmap = new Sprite();
            if ((base.NumChildren > 0) && (base.GetChildAt(0) is Bitmap))
            {
                Bitmap child = (Bitmap) base.GetChildAt(0);
                this.width = new float?(child.Width);
                this.height = new float?(child.Height);
                this.bitmap.ScaleX = child.ScaleX;
                this.bitmap.ScaleY = child.ScaleY;
                this._path = child.BitmapData.Path;
                this._bitmapData = child.BitmapData;
                base.RemoveChildAt(0);
                this.Refresh();
            }
            base.AddChild(this.bitmap);
            this.SetConfiguration(config);
            // Init unsubscribes itself, so this first draw happens once, on the first add to the
            // stage.
            base.AddedToStage += new EventHandler(this.Init);
        }

        public Image(string path, VerticalPosition? verticalAlign = null, HorizontalPosition? horizontalAlign = null, Rectangle? cropArea = null) : this(new Config { Path = path, VerticalAlign = verticalAlign, HorizontalAlign = horizontalAlign, CropArea = cropArea })
        {
        }

        public virtual void Setup(Config config)
        {
            this.SetConfiguration(config);
            this.Draw();
        }

        /// <summary>
        /// The path is reloaded only when it is non-null and differs from the current one. The old
        /// bitmap is disposed first, and an empty path leaves no bitmap. Only Refresh runs here,
        /// not Draw.
        /// </summary>
        private void SetConfiguration(Config config)
        {
            if (config != null)
            {
                Rectangle? cropArea = config.CropArea;
                if (cropArea.HasValue)
                {
                    cropArea = config.CropArea;
                    this._cropArea = cropArea.Value;
                }
                Image.HorizontalPosition? horizontalAlign = config.HorizontalAlign;
                if (horizontalAlign.HasValue)
                {
                    horizontalAlign = config.HorizontalAlign;
                    this._horizontalAlign = horizontalAlign.Value;
                }
                Image.VerticalPosition? verticalAlign = config.VerticalAlign;
                if (verticalAlign.HasValue)
                {
                    verticalAlign = config.VerticalAlign;
                    this._verticalAlign = verticalAlign.Value;
                }
                if ((config.Path != null) && (this._path != config.Path))
                {
                    this._path = config.Path;
                    if (this._bitmapData != null)
                    {
                        this._bitmapData.Dispose();
                    }
                    this._bitmapData = !(this._path != string.Empty) ? null : BitmapData.FromFile(this._path);
                }
                this.Refresh();
            }
        }

        /// <summary>
        /// A crop with zero width and zero height falls back to the whole bitmap in Refresh.
        /// </summary>
        public Rectangle CropArea
        {
            get
            {
                return this._cropArea;
            }
            set
            {
                this._cropArea = value;
                this.Refresh();
                this.Draw();
            }
        }

        /// <summary>
        /// Null counts as empty, which clears the drawing and disposes the bitmap. Any other path
        /// loads a new bitmap, even if it equals the current path.
        /// </summary>
        public string Path
        {
            get
            {
                return this._path;
            }
            set
            {
                this._path = value ?? string.Empty;
                if (this._path == string.Empty)
                {
                    this.bitmap.Graphics.Clear();
                    if (this._bitmapData != null)
                    {
                        this._bitmapData.Dispose();
                    }
                    this._bitmapData = null;
                    this.Refresh();
                }
                else
                {
                    this._bitmapData = BitmapData.FromFile(this._path);
                    this.Refresh();
                    this.Draw();
                }
            }
        }

        /// <summary>
        /// The path follows the new bitmap's own path, or becomes empty when it has none.
        /// </summary>
        public BitmapData BitmapData
        {
            get
            {
                return this._bitmapData;
            }
            set
            {
                this._bitmapData = value;
                this._path = this._bitmapData.Path ?? string.Empty;
                this.Refresh();
                this.Draw();
            }
        }

        /// <summary>
        /// Shifts the drawing sprite left by none, half or all of the crop width. For example, a
        /// crop width of 100 with Center puts X at -50, so the image centres on this sprite's
        /// origin.
        /// </summary>
        public virtual HorizontalPosition HorizontalAlign
        {
            get
            {
                return this._horizontalAlign;
            }
            set
            {
                this._horizontalAlign = value;
                this.bitmap.X = (this._horizontalAlign == HorizontalPosition.Center) ? (-this.cropArea.Width / 2f) : ((this._horizontalAlign == HorizontalPosition.Right) ? -this.cropArea.Width : 0f);
            }
        }

        public virtual VerticalPosition VerticalAlign
        {
            get
            {
                return this._verticalAlign;
            }
            set
            {
                this._verticalAlign = value;
                this.bitmap.Y = (this._verticalAlign == VerticalPosition.Center) ? (-this.cropArea.Height / 2f) : ((this._verticalAlign == VerticalPosition.Bottom) ? -this.cropArea.Height : 0f);
            }
        }

        /// <summary>
        /// Reports the crop width through both scales. The setter changes only this sprite's
        /// ScaleX: with crop 100, inner scale 1 and a value of 200, ScaleX becomes 2. With no crop
        /// width, the setter does nothing.
        /// </summary>
        public override float Width
        {
            get
            {
                return ((this.cropArea.Width * this.bitmap.ScaleX) * base.ScaleX);
            }
            set
            {
                if (this.cropArea.Width > 0f)
                {
                    base.ScaleX = (value / this.cropArea.Width) / this.bitmap.ScaleX;
                }
            }
        }

        public override float Height
        {
            get
            {
                return ((this.cropArea.Height * this.bitmap.ScaleY) * base.ScaleY);
            }
            set
            {
                if (this.cropArea.Height > 0f)
                {
                    base.ScaleY = (value / this.cropArea.Height) / this.bitmap.ScaleY;
                }
            }
        }

        /// <summary>
        /// Draws only with a bitmap and a valid crop; otherwise the sprite is left cleared. Realign
        /// runs in both cases so the offset matches the current crop.
        /// </summary>
        protected virtual void Draw()
        {
            this.bitmap.Graphics.Clear();
            if ((this._bitmapData != null) && this.cropArea.IsValid)
            {
                this.bitmap.Graphics.BeginBitmapFill(this._bitmapData, this.cropArea, false);
                this.bitmap.Graphics.DrawRect(0f, 0f, this.cropArea.Width, this.cropArea.Height);
                this.bitmap.Graphics.EndFill();
            }
            this.Realign();
        }

        /// <summary>
        /// Reassigning through the setters recomputes both offsets from cropArea.
        /// </summary>
        protected void Realign()
        {
            this.HorizontalAlign = this._horizontalAlign;
            this.VerticalAlign = this._verticalAlign;
        }

        protected virtual void Init(object sender = null, EventArgs e = null)
        {
            base.AddedToStage -= new EventHandler(this.Init);
            this.Draw();
        }

        /// <summary>
        /// A crop with either side above zero is used as given; otherwise the whole bitmap is used.
        /// Without a bitmap the crop is empty, so Width and Height read zero.
        /// </summary>
        private void Refresh()
        {
            if (this._bitmapData != null)
            {
                if ((this._cropArea.Width > 0f) || (this._cropArea.Height > 0f))
                {
                    this.cropArea = this._cropArea;
                }
                else
                {
                    this.cropArea = new Rectangle(0f, 0f, this._bitmapData.Width, this._bitmapData.Height);
                }
            }
            else
            {
                this.cropArea = default(Rectangle);
            }
        }

        public enum HorizontalPosition
        {
            Left,
            Center,
            Right
        }

        public enum VerticalPosition
        {
            Top,
            Center,
            Bottom
        }

        /// <summary>
        /// Null fields leave the current values in place.
        /// </summary>
        public class Config
        {
            public string Path { get; set; }

            public Image.VerticalPosition? VerticalAlign { get; set; }

            public Image.HorizontalPosition? HorizontalAlign { get; set; }

            public Rectangle? CropArea { get; set; }
        }
    }
}
