// Stand-in: the engine's read-only asset files. A path is read from the zip pushed last (CacheStream
// .PushZip) when that zip holds it, else from the program's data root.
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace Ixtarex.Util
{
    public static class AssetStream
    {
        /// <summary>Where the program's data files are.</summary>
        public static string DataRoot = System.AppContext.BaseDirectory;

        public static string FullPath(string path)
        {
            return Path.IsPathRooted(path) ? path : Path.Combine(DataRoot, path);
        }

        public static bool Exists(string path)
        {
            return ZipEntry(path) != null || File.Exists(FullPath(path));
        }

        public static byte[] ReadAllBytes(string path)
        {
            var entry = ZipEntry(path);
            if (entry != null)
            {
                using (var stream = entry.Open())
                using (var memory = new MemoryStream())
                {
                    stream.CopyTo(memory);
                    return memory.ToArray();
                }
            }
            return File.ReadAllBytes(FullPath(path));
        }

        public static string ReadAllText(string path)
        {
            return System.Text.Encoding.UTF8.GetString(ReadAllBytes(path));
        }

        static ZipArchiveEntry ZipEntry(string path)
        {
            var zip = GlfStream.Zips.Count > 0 ? GlfStream.Zips.Peek() : null;
            return zip?.Entries.FirstOrDefault(x => x.FullName == path.Replace('\\', '/'));
        }
    }
}
