// Stand-in: marks a value that a sequence reads through a named getter.
using System;

namespace Ixtarex.Sequences
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class FastGetterAttribute : Attribute
    {
        public FastGetterAttribute(string group, string name) { Group = group; Name = name; }

        public string Group { get; }
        public string Name { get; }
    }
}
