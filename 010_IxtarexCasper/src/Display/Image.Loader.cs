namespace Ixtarex.Casper.Display
{
    using System;

    /// <summary>
    /// The image as the baseball help pages make it: a path with a load flag and three numbers (kept as given;
    /// no caller shows what they stand for), and Loader, which runs a callback once the bitmap is loaded (loading
    /// is done when the path is set, so at once).
    /// </summary>
    public partial class Image
    {
        public Image(string path, bool load, int value1, int value2, int value3) : this(load ? new Config { Path = path } : null)
        {
            LoadArguments = (value1, value2, value3);
        }

        public (int, int, int) LoadArguments { get; }

        public void Loader(Action<Image> onLoaded)
        {
            onLoaded?.Invoke(this);
        }
    }
}
