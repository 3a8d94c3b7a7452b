// Stand-in: marks a value that a sequence reads and writes through a named callback.
using System;

namespace Ixtarex.Sequences
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class FastCallbackAttribute : Attribute
    {
        public FastCallbackAttribute(string group, string name, int index) { Group = group; Name = name; Index = index; }

        public string Group { get; }
        public string Name { get; }
        public int Index { get; }
    }
}
