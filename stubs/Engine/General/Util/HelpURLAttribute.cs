// Stand-in: the help page of the marked type.
using System;

namespace Ixtarex.Util
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class HelpURLAttribute : Attribute
    {
        public HelpURLAttribute(string url) { Url = url; }

        public string Url { get; }
    }
}
