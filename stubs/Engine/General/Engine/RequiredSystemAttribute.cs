// Stand-in: the application system that the marked component needs.
using System;

namespace Ixtarex.Engine
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class RequiredSystemAttribute : Attribute
    {
        public RequiredSystemAttribute(Type system) { SystemType = system; }

        public Type SystemType { get; }
    }
}
