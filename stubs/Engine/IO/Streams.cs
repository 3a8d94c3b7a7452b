// Stand-in: the engine's file streams. GlfStream is a file stream of one of the engine's places:
// the program's data (AssetStream, read from DataRoot, or from the zip last pushed), the saves
// (SaveStream) and the download cache (CacheStream). Pushed zips (PushZip/PopZip) are searched
// first by AssetStream reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Ixtarex.Engine
{
    [Flags]
    public enum AccessModes
    {
        Read = 1,
        Write = 2,
        Append = 4,
    }

    public class GlfStream : Stream
    {
        private static readonly Stack<ZipArchive> zips = new Stack<ZipArchive>();
        private readonly Stream inner;

        /// <summary>Where the program's data files are.</summary>
        public static string DataRoot { get; set; } = AppContext.BaseDirectory;

        /// <summary>Where the saves go.</summary>
        public static string SaveRoot { get; set; } = Path.Combine(AppContext.BaseDirectory, "save");

        /// <summary>Where downloads are cached.</summary>
        public static string CachePath { get; set; } = Path.Combine(AppContext.BaseDirectory, "cache");

        protected GlfStream(string fullPath, AccessModes mode)
        {
            if (fullPath == null)
                return;
            try
            {
                if ((mode & AccessModes.Write) != 0)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fullPath));
                    inner = new FileStream(fullPath, (mode & AccessModes.Append) != 0 ? FileMode.Append : FileMode.Create, FileAccess.Write);
                }
                else
                    inner = File.OpenRead(fullPath);
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
            if (inner != null)
                FileSystemManager.Current?.Opened(fullPath, mode);
        }

        public bool IsOpen
        {
            get { return inner != null; }
        }

        /// <summary>Whether the data file (or a file of the zip last pushed) exists.</summary>
        public static bool Exists(string path)
        {
            return FindInZip(path) != null || File.Exists(Path.Combine(DataRoot, path));
        }

        /// <summary>Opens a zip of the cache (or of the data) whose files reads then find first.</summary>
        public static bool PushZip(string path)
        {
            var full = File.Exists(Path.Combine(CachePath, path)) ? Path.Combine(CachePath, path) : Path.Combine(DataRoot, path);
            if (!File.Exists(full))
                return false;
            try
            {
                zips.Push(ZipFile.OpenRead(full));
                return true;
            }
            catch (InvalidDataException)
            {
                return false;
            }
        }

        public static void PopZip()
        {
            if (zips.Count > 0)
                zips.Pop().Dispose();
        }

        protected static ZipArchiveEntry FindInZip(string path)
        {
            return zips.Count > 0 ? zips.Peek().GetEntry(path.Replace('\\', '/')) : null;
        }

        public void Write(string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            Write(bytes, 0, bytes.Length);
        }

        public override bool CanRead => inner?.CanRead ?? false;
        public override bool CanSeek => inner?.CanSeek ?? false;
        public override bool CanWrite => inner?.CanWrite ?? false;
        public override long Length => inner?.Length ?? 0;
        public override long Position { get => inner?.Position ?? 0; set { if (inner != null) inner.Position = value; } }
        public override void Flush() { inner?.Flush(); }
        public override int Read(byte[] buffer, int offset, int count) { return inner?.Read(buffer, offset, count) ?? 0; }
        public override long Seek(long offset, SeekOrigin origin) { return inner?.Seek(offset, origin) ?? 0; }
        public override void SetLength(long value) { inner?.SetLength(value); }
        public override void Write(byte[] buffer, int offset, int count) { inner?.Write(buffer, offset, count); }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                inner?.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>The program's data files.</summary>
    public class AssetStream : GlfStream
    {
        public AssetStream(string path, AccessModes mode = AccessModes.Read) : base(Path.Combine(DataRoot, path), mode) { }

        public static byte[] ReadAllBytes(string path)
        {
            var entry = FindInZip(path);
            if (entry != null)
            {
                using var s = entry.Open();
                using var m = new MemoryStream();
                s.CopyTo(m);
                return m.ToArray();
            }
            var full = Path.Combine(DataRoot, path);
            return File.Exists(full) ? File.ReadAllBytes(full) : null;
        }

        public static string ReadAllText(string path)
        {
            var bytes = ReadAllBytes(path);
            return bytes == null ? null : Encoding.UTF8.GetString(bytes);
        }

        public static AssetStream OpenWrite(string path, bool append)
        {
            return new AssetStream(path, append ? AccessModes.Write | AccessModes.Append : AccessModes.Write);
        }
    }

    /// <summary>The saves of this device. A server world of this process stands for a server elsewhere, which has not
    /// the device's saves: in its work nothing opens and nothing is found.</summary>
    public class SaveStream : GlfStream
    {
        public SaveStream(string path, AccessModes mode) : base(Here ? Path.Combine(SaveRoot, path) : null, mode) { }

        private static bool Here => World.Running?.IsServer() != true;

        public static SaveStream OpenWrite(string path)
        {
            return new SaveStream(path, AccessModes.Write);
        }

        public static new bool Exists(string path)
        {
            return Here && File.Exists(Path.Combine(SaveRoot, path));
        }

        public static string ReadAllText(string path)
        {
            var full = Path.Combine(SaveRoot, path);
            return Here && File.Exists(full) ? File.ReadAllText(full) : null;
        }
    }

    /// <summary>The download cache.</summary>
    public class CacheStream : GlfStream
    {
        public CacheStream(string path, AccessModes mode) : base(Path.Combine(CachePath, path), mode) { }

        public static CacheStream OpenWrite(string path)
        {
            return new CacheStream(path, AccessModes.Write);
        }
    }
}
