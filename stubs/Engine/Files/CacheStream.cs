// Stand-in: the engine's cache files, kept in GlfStream.CachePath.
using System.IO;
using System.IO.Compression;

namespace Ixtarex.Util
{
    public static class CacheStream
    {
        public static string FullPath(string name)
        {
            return Path.Combine(GlfStream.CachePath, name);
        }

        /// <summary>Makes the cached zip of that name the first place assets are read from; false when there is none.</summary>
        public static bool PushZip(string name)
        {
            var path = FullPath(name);
            if (!File.Exists(path))
                return false;
            GlfStream.PushZip(ZipFile.OpenRead(path));
            return true;
        }

        public static WriteStream OpenWrite(string name)
        {
            return new WriteStream(FullPath(name));
        }
    }
}
