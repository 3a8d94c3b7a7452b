/*
 * Shows a bitmap inside a child sprite and aligns it within an optional target box. A Config or
 * the constructors only store values. Setup, or a changed Path, BitmapData or CropArea, calls
 * Draw, which swaps in a fresh child sprite. Draw runs Init at once when bitmap data was supplied,
 * or hands Init to the loader together with the path. Init wraps the bitmap, applies any crop and
 * calls Realign, which positions the child sprite from the alignment and the requested width and
 * height.
 */
using System;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Util;

namespace Ixtarex.Casper.Display
{
    public class Image : Sprite
    {
        #region -- ENUM --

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

        #endregion

        #region -- CLASSES --

        /// <summary>
        /// Null fields leave the current value; SetConfiguration applies the set ones through the
        /// public setters.
        /// </summary>
        public class Config
        {
            internal string _path;
            internal VerticalPosition? _verticalAlign;
            internal HorizontalPosition? _horizontalAlign;
            internal Rectangle? _cropArea;

            public string Path
            {
                set => _path = value;
            }

            public VerticalPosition? VerticalAlign
            {
                set => _verticalAlign = value;
            }

            public HorizontalPosition? HorizontalAlign
            {
                set => _horizontalAlign = value;
            }

            public Rectangle? CropArea
            {
                set => _cropArea = value;
            }

        }

        #endregion

        #region -- FIELDS --

        /// <summary>
        /// Child sprite that holds the current bitmap; Draw replaces it and Realign moves it.
        /// </summary>
        protected Sprite bitmap;
        /// <summary>
        /// Requested box size; null means the bitmap's own scaled size is used for alignment.
        /// </summary>
        protected float? width;
        protected float? height;
        /// <summary>
        /// _cropArea is the requested crop and cropArea the value Refresh last drew with, so a
        /// changed crop is redrawn only once.
        /// </summary>
        private Rectangle _cropArea;
        protected Rectangle cropArea;
        private string _path;
        private BitmapData _bitmapData;
        private HorizontalPosition _horizontalAlign;
        private VerticalPosition _verticalAlign;

        #endregion

        #region -- CONSTRUCTOR --

        public Image(Config config = null)
        {
            if (config != null) SetConfiguration(config);
        }

        /// <summary>
        /// Stores the values only; nothing is drawn until Setup or a setter calls Draw.
        /// </summary>
        public Image(string path, VerticalPosition? verticalAlign = null, HorizontalPosition? horizontalAlign = null,
            Rectangle? cropArea = null)
        {
            _path = path;

            if (verticalAlign != null) _verticalAlign = (VerticalPosition)verticalAlign;
            if (horizontalAlign != null) _horizontalAlign = (HorizontalPosition)horizontalAlign;

            if (cropArea != null) _cropArea = (Rectangle)cropArea;
        }

        #endregion

        #region -- METHODS --

        public virtual void Setup(Config config)
        {
            // Goes through the setters, so a changed path or bitmap draws here and then again
            // below.
            SetConfiguration(config);

            Draw();
        }

        private void SetConfiguration(Config config)
        {
            if (config._path != null) Path = config._path;
            if (config._verticalAlign != null) VerticalAlign = (VerticalPosition)config._verticalAlign;
            if (config._horizontalAlign != null) HorizontalAlign = (HorizontalPosition)config._horizontalAlign;
            if (config._cropArea != null) CropArea = (Rectangle)config._cropArea;
        }

        #endregion

        #region -- SETTERS --

        public Rectangle CropArea
        {
            set
            {
                if (_cropArea == value) return;

                _cropArea = value;

                Refresh();
            }
        }

        public string Path
        {
            set
            {
                if (_path == value) return;

                _path = value;

                Draw();
            }
        }

        /// <summary>
        /// Supplied bitmap data takes priority over the path in both Draw and Init.
        /// </summary>
        public BitmapData BitmapData
        {
            set
            {
                if (_bitmapData == value) return;

                _bitmapData = value;

                Draw();
            }
        }

        /// <summary>
        /// Alignment only moves the existing child sprite; nothing is redrawn.
        /// </summary>
        public virtual HorizontalPosition HorizontalAlign
        {
            set
            {
                if (_horizontalAlign == value) return;

                _horizontalAlign = value;

                Realign();
            }
        }

        public virtual VerticalPosition VerticalAlign
        {
            set
            {
                if (_verticalAlign == value) return;

                _verticalAlign = value;

                Realign();
            }
        }

        /// <summary>
        /// Only records the target box width for Realign; the bitmap itself is not resized here.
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

        protected virtual void Draw()
        {
            // The previous child sprite is removed first, so a redraw never stacks two bitmaps.
            if (bitmap != null) removeChild(bitmap);

            bitmap = new Sprite();
            addChild(bitmap);

            // With neither bitmap data nor a path, an empty sprite stays in place and Init does
            // not run.
            if (_bitmapData != null) Init();
            else if (_path != null) Util.Load.LoadContent(_path, Init);
        }

        protected void Realign()
        {
            // Without a drawn sprite there is nothing to align.
            if (bitmap == null) return;

            // Example: a bitmap 100 wide at scale 1 in a box 300 wide gets X 100 when centred and
            // 200 when right-aligned. With no width set, maxW is 100 and both give 0.
            var maxW = width != null ? (float)width : bitmap.Width * bitmap.ScaleX;
            var maxH = height != null ? (float)height : bitmap.Height * bitmap.ScaleY;

            switch (_verticalAlign)
            {
                case VerticalPosition.Center:
                    bitmap.Y = -(bitmap.Height * bitmap.ScaleY) / 2 + maxH / 2;
                    break;
                case VerticalPosition.Bottom:
                    bitmap.Y = -(bitmap.Height * bitmap.ScaleY) + maxH;
                    break;
                // Top, and any value not listed, resolves to 0 because the two terms cancel.
                default:
                    bitmap.Y = -(bitmap.Height * bitmap.ScaleY) + (bitmap.Height * bitmap.ScaleY);
                    break;
            }

            switch (_horizontalAlign)
            {
                case HorizontalPosition.Center:
                    bitmap.X = -(bitmap.Width * bitmap.ScaleX) / 2 + maxW / 2;
                    break;
                case HorizontalPosition.Right:
                    bitmap.X = -(bitmap.Width * bitmap.ScaleX) + maxW;
                    break;
                default:
                    bitmap.X = -(bitmap.Width * bitmap.ScaleX) + (bitmap.Width * bitmap.ScaleX);
                    break;
            }
        }

        /// <summary>
        /// The parameters fit an event handler so the loader can call it; Draw calls it with
        /// neither.
        /// </summary>
        protected virtual void Init(object sender = null, EventArgs e = null)
        {
            // Supplied bitmap data is used when present; otherwise the content loaded under the
            // path is fetched from Util.Content.
            var image = new Bitmap(_bitmapData == null
                ? Util.Content.Get<BitmapData>(_path).Clone()
                : _bitmapData.Clone()
            );

            if (_cropArea != null)
                image.BitmapData.copyPixels(new BitmapData((int)_cropArea.width, (int)_cropArea.height), _cropArea,
                    new Point(), _cropArea.width, _cropArea.height);

            // The Bitmap goes into the child sprite, so Realign moves it by moving that sprite.
            bitmap.addChild(image);

            if (width != null) Width = (float)width;
            if (height != null) Height = (float)height;
            Realign();
        }

        /// <summary>
        /// Redraws only when the crop differs from the one last drawn.
        /// </summary>
        private void Refresh()
        {
            if (cropArea == _cropArea) return;

            cropArea = _cropArea;

            Draw();
        }

        #endregion

    }
}
