// Stand-in: a file the engine writes (save or cache), created with its folder.
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace Ixtarex.Util
{
    public class WriteStream : IDisposable
    {
        readonly FileStream stream;

        public WriteStream(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            stream = new FileStream(path, FileMode.Create, FileAccess.Write);
        }

        public bool IsOpen
        {
            get { return stream.CanWrite; }
        }

        public void Write(string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        public Task WriteAsync(byte[] buffer, int offset, int count)
        {
            return stream.WriteAsync(buffer, offset, count);
        }

        public void Dispose()
        {
            stream.Dispose();
        }
    }
}
