// Stand-in: the editor shows the marked member only while the named condition holds.
using System;

namespace Ixtarex.Util
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class VisibleIfAttribute : Attribute
    {
        public VisibleIfAttribute(string condition) { Condition = condition; }

        public string Condition { get; }
    }
}
