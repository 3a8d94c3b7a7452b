// Stand-in: the engine's Flash bitmaps (flash.display). A bitmap file is missing art unless it is on
// disk: BitmapData reads only the size from a PNG file's header and draws nothing.
using System;
using System.IO;
using Ixtarex.Engine.UI.Flash.Geom;

namespace Ixtarex.Engine.UI.Flash.Display
{
    public partial class BitmapData : IDisposable
    {
        public BitmapData(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public BitmapData(int width, int height, bool transparent, uint fillColor)
            : this(width, height)
        {
        }

        /// <summary>The file this was read from, or null.</summary>
        public string Path { get; private set; }

        public int Width { get; private set; }

        public int Height { get; private set; }

        public bool Disposed { get; private set; }

        /// <summary>Reads the image at path (as is, or under the data root); an image that is missing
        /// or not a PNG file gives a blank placeholder of size 0.</summary>
        public static BitmapData FromFile(string path)
        {
            var data = new BitmapData(0, 0) { Path = path };
            string file = File.Exists(path) ? path : System.IO.Path.Combine(FlashEngine.DataRoot, path);
            if (File.Exists(file))
            {
                var header = new byte[24];
                using (var stream = File.OpenRead(file))
                {
                    if (stream.Read(header, 0, 24) == 24 && header[1] == 'P' && header[2] == 'N' && header[3] == 'G')
                    {
                        data.Width = ReadBigEndian(header, 16);
                        data.Height = ReadBigEndian(header, 20);
                    }
                }
            }
            return data;
        }

        public void Dispose()
        {
            Disposed = true;
        }

        private static int ReadBigEndian(byte[] b, int i)
        {
            return (b[i] << 24) | (b[i + 1] << 16) | (b[i + 2] << 8) | b[i + 3];
        }
    }

    /// <summary>Shows a BitmapData at its size.</summary>
    public partial class Bitmap : DisplayObject
    {
        public Bitmap(BitmapData bitmapData = null)
        {
            BitmapData = bitmapData;
        }

        public BitmapData BitmapData { get; set; }

        protected internal override Rectangle OwnBounds
        {
            get { return ExplicitHitRect ?? (BitmapData != null ? new Rectangle(0, 0, BitmapData.Width, BitmapData.Height) : default(Rectangle)); }
        }
    }
}
