// Stand-in: the engine's save files (what the game keeps on the device), in SaveStream.SavePath.
using System.IO;

namespace Ixtarex.Util
{
    public static class SaveStream
    {
        public static string SavePath = Path.Combine(Path.GetTempPath(), "ixtarex", "save");

        public static string FullPath(string name)
        {
            return Path.Combine(SavePath, name);
        }

        public static bool Exists(string name)
        {
            return File.Exists(FullPath(name));
        }

        public static string ReadAllText(string name)
        {
            return File.ReadAllText(FullPath(name));
        }

        public static WriteStream OpenWrite(string name)
        {
            return new WriteStream(FullPath(name));
        }
    }
}
