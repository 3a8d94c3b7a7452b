// Stand-in: the engine's file system service; it tells of each of the engine's file streams opened
// (the program's data, saves, the download cache).
using System;

namespace Ixtarex.Engine
{
    public class FileOpenedEventArgs : EventArgs
    {
        public FileOpenedEventArgs(string path, AccessModes mode)
        {
            Path = path;
            Mode = mode;
        }

        public string Path { get; }

        public AccessModes Mode { get; }
    }

    public class FileSystemManager : ISystem
    {
        public event EventHandler<FileOpenedEventArgs> FileOpened;

        internal static FileSystemManager Current { get; private set; }

        public void OnCreate()
        {
            Current = this;
        }

        public void OnDestroy()
        {
            if (Current == this)
                Current = null;
        }

        public void OnUpdate(double dt)
        {
        }

        internal void Opened(string path, AccessModes mode)
        {
            FileOpened?.Invoke(this, new FileOpenedEventArgs(path, mode));
        }
    }
}
