// Stand-in: the token under which the engine reaches the marked member: a group and name, a type, or an index.
using System;

namespace Ixtarex.Engine
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class FastTokenAttribute : Attribute
    {
        public FastTokenAttribute() { }
        public FastTokenAttribute(int index) { Index = index; }
        public FastTokenAttribute(string group, string name) { Group = group; Name = name; }
        public FastTokenAttribute(string name, Type type) { Name = name; Type = type; }

        public int Index { get; }
        public string Group { get; }
        public string Name { get; }
        public Type Type { get; }
    }
}
