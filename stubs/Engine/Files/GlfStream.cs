// Stand-in: the engine's file system: asset existence, the cache folder and the stack of zips
// that asset reads look into first.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace Ixtarex.Util
{
    public static class GlfStream
    {
        internal static readonly Stack<ZipArchive> Zips = new Stack<ZipArchive>();

        /// <summary>The folder of the cache files.</summary>
        public static string CachePath = Path.Combine(Path.GetTempPath(), "ixtarex", "cache");

        public static bool Exists(string path)
        {
            return AssetStream.Exists(path);
        }

        internal static void PushZip(ZipArchive zip)
        {
            Zips.Push(zip);
        }

        /// <summary>Stops reading assets from the zip pushed last.</summary>
        public static void PopZip()
        {
            if (Zips.Count > 0)
                Zips.Pop().Dispose();
        }
    }
}
