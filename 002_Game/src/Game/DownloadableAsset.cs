namespace Game
{
    /// <summary>
    /// The path of an asset that is downloaded when it is needed (a banner, an image).
    /// </summary>
    public class DownloadableAsset
    {
        public DownloadableAsset(string path)
        {
            Path = path;
        }

        public string Path { get; }

        public static implicit operator DownloadableAsset(string path)
        {
            return new DownloadableAsset(path);
        }
    }
}
