// Stand-in: marks a type whose members the engine sets and reads by FastAccess token.
using System;

namespace Ixtarex.Aspects
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class FastAccessAttribute : Attribute
    {
        public FastAccessAttribute() { }
        public FastAccessAttribute(bool enabled) { Enabled = enabled; }
        public FastAccessAttribute(int level) { Level = level; }
        public FastAccessAttribute(string name) { Name = name; }

        public bool Enabled { get; set; } = true;
        public string Name { get; set; }
        public int Level { get; set; }
    }
}
