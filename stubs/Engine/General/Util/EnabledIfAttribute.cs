// Stand-in: the editor enables the marked member only while the named condition holds.
using System;

namespace Ixtarex.Util
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class EnabledIfAttribute : Attribute
    {
        public EnabledIfAttribute(string condition) { Condition = condition; }

        public string Condition { get; }
    }
}
