// Stand-in: the editor offers the marked value from the named list of choices.
using System;

namespace Ixtarex.Util
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class ChoiceAttribute : Attribute
    {
        public ChoiceAttribute(string source) { Source = source; }

        public string Source { get; }
        public bool Editable { get; set; }
    }
}
