// Stand-in: marks a method that the editor and the debug tools offer as a command.
using System;

namespace Ixtarex.Util
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class VerbAttribute : Attribute
    {
        public VerbAttribute() { }
        public VerbAttribute(string name) { Name = name; }

        public string Name { get; }
    }
}
