// Stand-in: marks a value that names a file: the filter of the file picker and the folder.
using System;

namespace Ixtarex.Util
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class FileNameAttribute : Attribute
    {
        public FileNameAttribute(string filter) { Filter = filter; }
        public FileNameAttribute(string filter, string folder) { Filter = filter; Folder = folder; }

        public string Filter { get; }
        public string Folder { get; }
        public bool MustExist { get; set; }
    }
}
