namespace Ixtarex.Casper.Display
{
    /// <summary>The Flash loader's name for showing an image file: it sets the image's path.</summary>
    public static class ImageLoad
    {
        public static void load(this Image image, string path)
        {
            image.Path = path;
        }
    }
}
