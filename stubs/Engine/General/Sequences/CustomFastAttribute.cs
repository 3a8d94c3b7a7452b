// Stand-in: marks a value that sequences reach under a custom group and name.
using System;

namespace Ixtarex.Sequences
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class CustomFastAttribute : Attribute
    {
        public CustomFastAttribute(string group, string name) { Group = group; Name = name; }

        public string Group { get; }
        public string Name { get; }
    }
}
